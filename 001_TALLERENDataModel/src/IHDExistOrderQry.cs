/*
 * Carries the keys for asking whether a given order exists for a patient: patient ID, visit
 * number, order and sub-order numbers, and an order status. Every key except the patient ID is
 * nullable, so a caller can leave it unset. How an unset key affects matching is decided by
 * whatever consumes the query, not here.
 */
using System;
using System.Runtime.Serialization;
using EMREnums;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 查询是否包含指定医嘱信息;表 IHDExistOrderQry
    /// </summary>
     [DataContractAttribute]
    public class IHDExistOrderQry : IHDBaseInfo
    {
         private string m_strPatientID;

         /// <summary>
         /// M 病人序号 
         /// </summary> 
          [DataMemberAttribute]
         public string strPatientID
         {
             set { m_strPatientID = value; }
             get { return m_strPatientID; }
         }
         private Nullable<int> m_nVisitID;

         /// <summary>
         /// M 住院次数 
         /// </summary> 
         [DataMemberAttribute]
         public Nullable<int> nVisitID
         {
             set { m_nVisitID = value; }
             get { return m_nVisitID; }
         }
         /// <summary>
         /// The order number and sub-order number are stored independently as nullable ints, so a
         /// query can set one without the other.
         /// </summary>
         private Nullable<int> m_nOrderNo;

         /// <summary>
         /// M 医嘱号 
         /// </summary> 
         [DataMemberAttribute]
         public Nullable<int> nOrderNo
         {
             set { m_nOrderNo = value; }
             get { return m_nOrderNo; }
         }
         private Nullable<int> m_nOrderSubNo;

         /// <summary>
         /// M 子医嘱号 
         /// </summary> 
         [DataMemberAttribute]
         public Nullable<int> nOrderSubNo
         {
             set { m_nOrderSubNo = value; }
             get { return m_nOrderSubNo; }
         }
         /// <summary>
         /// Nullable, so the query can leave the status unset rather than defaulting to the enum
         /// member with value zero.
         /// </summary>
         private Nullable<IHDEnumOrderStatus> m_eOrderStatus;

         /// <summary>
         /// M 医嘱状态 
         /// </summary> 
         [DataMemberAttribute]
         public Nullable<IHDEnumOrderStatus> eOrderStatus
         {
             set { m_eOrderStatus = value; }
             get { return m_eOrderStatus; }
         }


    }
}

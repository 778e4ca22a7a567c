/*
 * Holds one patient's record-submission entry (patient ID, visit ID, name, sex, the submitting
 * doctor's name and ID, and a submit time) as a data contract; IHDSubmitRecordList carries
 * several. Properties store their values unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 患者病历提交及管理业务类
    /// </summary>
    [DataContract]
    public class IHDSubmitRecord : IHDBaseInfo
    {
       private string m_strPatientId;
       /// <summary>
       /// 患者ID
       /// </summary>
       [DataMember]
       public string strPatientId
       {
          set { m_strPatientId = value; }
          get { return m_strPatientId; }
       }

       /// <summary>
       /// Nullable Int32, so a missing visit ID stays distinct from 0.
       /// </summary>
       private Int32? m_nVisitId;
       /// <summary>
       /// 就诊序号
       /// </summary>
       [DataMember]
       public Int32? nVisitId
       {
           set { m_nVisitId = value; }
           get { return m_nVisitId; }
       }   

       private string m_strName;
       /// <summary>
       /// 姓名
       /// </summary>
       [DataMember]
       public string strName
       {
          set { m_strName = value; }
          get { return m_strName; }
       }

       /// <summary>
       /// Sex is a plain string, as in IHDOutpMR, so any coding passes through.
       /// </summary>
       private string m_strSex;
       /// <summary>
       /// 性别
       /// </summary>
       [DataMember]
       public string strSex
       {
          set { m_strSex = value; }
          get { return m_strSex; }
       }

       private string m_strSubmitDoctorName;
       /// <summary>
       /// 提交医生姓名
       /// </summary>
       [DataMember]
       public string strSubmitDoctorName
       {
          set { m_strSubmitDoctorName = value; }
          get { return m_strSubmitDoctorName; }
       }

       /// <summary>
       /// Documented as the submit time, but serialized under the name dtDischargeDateTime; that
       /// name is part of the contract and must be used as it stands.
       /// </summary>
       private DateTime? m_dtDischargeDateTime;
       /// <summary>
       /// 提交时间
       /// </summary>
       [DataMember]
       public DateTime? dtDischargeDateTime
       {
          set { m_dtDischargeDateTime = value; }
          get { return m_dtDischargeDateTime; }
       }

      /// <summary>
      /// Doctor ID and name are separate strings; nothing here checks that they refer to the same
      /// doctor.
      /// </summary>
      private string m_strSubmitDoctorID;
      /// <summary>
      /// 提交医生ID
      /// </summary>
      [DataMember]
      public string strSubmitDoctorID
      {
          set { m_strSubmitDoctorID = value; }
          get { return m_strSubmitDoctorID; }
      }
   }

    /// <summary>
    /// 序列化类
    /// </summary>
    [CollectionDataContract]
    public class IHDSubmitRecordList : IHDList<IHDSubmitRecord>
    {
    }
}

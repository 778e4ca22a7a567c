/*
 * Defines reference records for isolation indicators and operation scales, plus collection types
 * for both. Each record pairs a nullable serial number and a nullable enum code with a display
 * name. The enum holds the coded value and the string holds its name, but the setters store each
 * independently, so nothing here keeps a name matched to its code. The isolation enum is also the
 * type of the infectious-disease flag on the operation application.
 */
using System;
using System.Runtime.Serialization;
using EMREnums;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 隔离指示;表 IHDIsolationIndicator
    /// </summary>
     [DataContractAttribute]
     public class IHDIsolationIndicator : IHDBaseInfo
     {

         private Nullable<int> m_nSerialNo;
        
        /// <summary>
        /// M 流水号 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<int> nSerialNo
        {
            set { m_nSerialNo = value; }
            get { return m_nSerialNo; }
        }
         /// <summary>
         /// Nullable, so a row can exist before a code is chosen instead of defaulting to the enum
         /// member with value zero.
         /// </summary>
         private Nullable<IHDEnumIsolationIndicator> m_eIsolationIndicator;
       
        /// <summary>
        /// M 隔离指示 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<IHDEnumIsolationIndicator> eIsolationIndicator
        {
            set { m_eIsolationIndicator = value; }
            get { return m_eIsolationIndicator; }
        }
        private string m_strIsolationIndicatorName;
       
        /// <summary>
        /// M 隔离指示名称 
        /// </summary> 
         [DataMemberAttribute]
        public string strIsolationIndicatorName
        {
            set { m_strIsolationIndicatorName = value; }
            get { return m_strIsolationIndicatorName; }
        }
         
    }
/// <summary>
/// 隔离指示;表 IHDIsolationIndicator 列表
/// </summary>
    [CollectionDataContractAttribute]
    public class IHDIsolationIndicatorList : IHDList<IHDIsolationIndicator>
    {
    }      
         

     /// <summary>
     /// 手术计划手术规模;表 IHDOperationScale
     /// </summary>
     [DataContractAttribute]
    public class IHDOperationScale : IHDBaseInfo
    {

         private Nullable<int> m_nSerialNo;

         /// <summary>
         /// M 流水号 
         /// </summary> 
         [DataMemberAttribute]
         public Nullable<int> nSerialNo
         {
             set { m_nSerialNo = value; }
             get { return m_nSerialNo; }
         }
         /// <summary>
         /// Same nullable pattern as the isolation code: unset stays null, not the enum's zero
         /// member.
         /// </summary>
         private Nullable<IHDEnumOperationScale> m_eOperationScale;

         /// <summary>
         /// M 手术规模 
         /// </summary> 
         [DataMemberAttribute]
         public Nullable<IHDEnumOperationScale> eOperationScale
         {
             set { m_eOperationScale = value; }
             get { return m_eOperationScale; }
         }
         private string m_strOperationScaleName;

         /// <summary>
         /// M 手术规模名称 
         /// </summary> 
         [DataMemberAttribute]
         public string strOperationScaleName
         {
             set { m_strOperationScaleName = value; }
             get { return m_strOperationScaleName; }
         }
         /// <summary>
         /// The code treats this string exactly like the others in the type: any value, including
         /// null, is stored as given.
         /// </summary>
         private string m_strInputCode;

         /// <summary>
         /// o 快速输入码
         /// </summary> 
         [DataMemberAttribute]
         public string strInputCode
         {
             set { m_strInputCode = value; }
             get { return m_strInputCode; }
         }
         
    }
///<summary>
    ///手术计划手术规模;表 IHDOperationScale列表
///</summary>
    [CollectionDataContractAttribute]
    public class IHDOperationScaleList : IHDList<IHDOperationScale>
    {
    }
}

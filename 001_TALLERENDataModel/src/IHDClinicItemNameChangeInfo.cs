/*
 * Defines a serializable record of a change to a clinical item name. It holds a nullable serial
 * number and change-type flag, plus the item class, name, standard code and quick input code as
 * strings. It is a plain data carrier: its six properties each read and write one backing field
 * with no checks, and each is marked as a data member so it is serialized under its own property
 * name.
 */
using System;
using System.Runtime.Serialization;
using EMREnums;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 诊疗项名-删除表 IHDClinicItemNameChangeInfo 
    /// </summary>
     [DataContractAttribute]
    public class IHDClinicItemNameChangeInfo:IHDBaseInfo
    {

        /// <summary>
        /// Nullable, so a record with no serial number assigned serializes that member as nil
        /// rather than zero. It is a long, whereas the serial numbers on the exam class, isolation
        /// and scale records are ints.
        /// </summary>
        private Nullable<long> m_lSerialNo;
       
        /// <summary>
        /// M 流水号
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<long> lSerialNo
        {
            set { m_lSerialNo = value; }
            get { return m_lSerialNo; }
        }
        /// <summary>
        /// Nullable enum, so an unset change type is distinct from whichever enum member has the
        /// value zero; a plain enum field would default to that member.
        /// </summary>
        private Nullable<IHDEnumMasterFilesChangeType> m_eChangeType;
      
        /// <summary>
        /// M 操作标志 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<IHDEnumMasterFilesChangeType> eChangeType
        {
            set { m_eChangeType = value; }
            get { return m_eChangeType; }
        }
        /// <summary>
        /// The item class is free text, and the setter stores any string as given, including null
        /// or one outside the listed categories.
        /// </summary>
        private string m_strItemClass;
       
        /// <summary>
        /// M 项目类别（诊断、检查、治疗、手术、检体、非药物医嘱、护理、置入物、体温、病历、手术、标本、疾病、药物医嘱） 
        /// </summary> 
         [DataMemberAttribute]
        public string strItemClass
        {
            set { m_strItemClass = value; }
            get { return m_strItemClass; }
        }
        private string m_strItemName;
      
        /// <summary>
        /// M 名称
        /// </summary> 
         [DataMemberAttribute]
        public string strItemName
        {
            set { m_strItemName = value; }
            get { return m_strItemName; }
        }
        private string m_strItemCode;
       
        /// <summary>
        /// M 标准编码
        /// </summary> 
         [DataMemberAttribute]
        public string strItemCode
        {
            set { m_strItemCode = value; }
            get { return m_strItemCode; }
        }
        private string m_strInputCode;
       
        /// <summary>
        /// M 快速输入码
        /// </summary> 
         [DataMemberAttribute]
        public string strInputCode
        {
            set { m_strInputCode = value; }
            get { return m_strInputCode; }
        }
         
    }
}

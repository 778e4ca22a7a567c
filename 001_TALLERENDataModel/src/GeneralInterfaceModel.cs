/*
 * Defines serializable carriers for patient and visit master data, outpatient medical records and
 * a department disease dictionary, plus named list types for the last two. Each class keeps
 * private backing fields and exposes them through plain get/set properties marked for
 * DataContractSerializer. As a result, only the properties travel on the wire, under their own
 * names, and the fields stay out of the contract. No property checks or converts its value, so
 * null, empty or out-of-range values pass through as given. Nullable ints and dates let a missing
 * value be sent as nil instead of 0 or DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// Combines patient master and clinic fields in one contract. The attribute sets no Name or
    /// Namespace, so the contract name is the class name and its namespace comes from
    /// TALLEREN.DataModel. Renaming or moving the class therefore changes what peers must expect.
    /// Members with no Order are written after those of IHDBaseInfo, in alphabetical order of
    /// property name rather than declaration order.
    /// </summary>
    [DataContract]
    public class IHDPatAndClinicMaster : IHDBaseInfo
    {
        private string m_strPatientID;
        private string m_strName;
        private string m_strSex;
        /// <summary>
        /// Nullable, so an unknown age is sent as nil rather than 0. The class does not derive it
        /// from m_dtDateOfBirth; both hold whatever the caller set.
        /// </summary>
        private int? m_nAge;
        private string m_strIdentity;
        private string m_strUnitInContract;
        private string m_strBitrhPlace;
        private string m_strPatNamePhonetic;
        /// <summary>
        /// Nullable dates, so an unset value is written as nil rather than DateTime.MinValue.
        /// </summary>
        private DateTime? m_dtVisitDate;
        private DateTime? m_dtDateOfBirth;
        private string m_strMailingAddress;
        private string m_strZipCode;
        private string m_strPhoneNumberHome;
        private string m_strClinicNamePhonetic;
        private string m_strChargeType;
        private string m_strInpuNO;

        #region 属性信息
        /// <summary>
        /// 病人号
        /// </summary>
        [DataMemberAttribute]
        public string strPatientID
        {
            // The serialized element name comes from the property name, not the m_ field name.
            // Renaming a property therefore changes the contract, while renaming a field does not.
            get { return this.m_strPatientID; }
            set { this.m_strPatientID = value; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMemberAttribute]
        public string strName
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        [DataMemberAttribute]
        public string strSex
        {
            get { return this.m_strSex; }
            set { this.m_strSex = value; }
        }
        /// <summary>
        /// 年龄
        /// </summary>
        [DataMemberAttribute]
        public System.Nullable<int> nAge
        {
            // Returns null until set; callers reading the age must use HasValue or
            // GetValueOrDefault before doing arithmetic.
            get { return this.m_nAge; }
            set { this.m_nAge = value; }
        }
        /// <summary>
        /// 证件号码
        /// </summary>
        [DataMemberAttribute]
        public string strIdentity
        {
            get { return this.m_strIdentity; }
            set { this.m_strIdentity = value; }
        }
        /// <summary>
        /// 合同单位
        /// </summary>
        [DataMemberAttribute]
        public string strUnitInContract
        {
            get { return this.m_strUnitInContract; }
            set { this.m_strUnitInContract = value; }
        }
        /// <summary>
        /// 出生地点
        /// </summary>
        [DataMemberAttribute]
        public string strBitrhPlace
        {
            get { return this.m_strBitrhPlace; }
            set { this.m_strBitrhPlace = value; }
        }
        /// <summary>
        /// 姓名拼音
        /// </summary>
        [DataMemberAttribute]
        public string strPatNamePhonetic
        {
            get { return this.m_strPatNamePhonetic; }
            set { this.m_strPatNamePhonetic = value; }
        }
        /// <summary>
        /// 首次就诊日期
        /// </summary>
        [DataMemberAttribute]
        public System.Nullable<System.DateTime> dtVisitDate
        {
            get { return this.m_dtVisitDate; }
            set { this.m_dtVisitDate = value; }
        }
        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMemberAttribute]
        public System.Nullable<System.DateTime> dtDateOfBirth
        {
            get { return this.m_dtDateOfBirth; }
            set { this.m_dtDateOfBirth = value; }
        }
        /// <summary>
        /// 联系地址
        /// </summary>
        [DataMemberAttribute]
        public string strMailingAddress
        {
            get { return this.m_strMailingAddress; }
            set { this.m_strMailingAddress = value; }
        }
        /// <summary>
        /// 邮政编码
        /// </summary>
        [DataMemberAttribute]
        public string strZipCode
        {
            get { return this.m_strZipCode; }
            set { this.m_strZipCode = value; }
        }
        /// <summary>
        /// 电话号码
        /// </summary>
        [DataMemberAttribute]
        public string strPhoneNumberHome
        {
            get { return this.m_strPhoneNumberHome; }
            set { this.m_strPhoneNumberHome = value; }
        }
        /// <summary>
        /// 临床诊断名称拼音
        /// </summary>
        [DataMemberAttribute]
        public string strClinicNamePhonetic
        {
            get { return this.m_strClinicNamePhonetic; }
            set { this.m_strClinicNamePhonetic = value; }
        }
        /// <summary>
        /// 费用类型
        /// </summary>
        [DataMemberAttribute]
        public string strChargeType
        {
            get { return this.m_strChargeType; }
            set { this.m_strChargeType = value; }
        }
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMemberAttribute]
        public string strInpuNO
        {
            get { return this.m_strInpuNO; }
            set { this.m_strInpuNO = value; }
        }

        #endregion

    }

    /// <summary>
    /// Holds one outpatient visit record. The patient key property here is strPatientId, which
    /// differs in case from strPatientID in IHDPatAndClinicMaster. Data contract names are
    /// case-sensitive, so the two elements do not match by name on the wire.
    /// </summary>
    [DataContract]
    public class IHDOutpMedrec : IHDBaseInfo
    {
        private string m_strPatientId;
        /// <summary>
        /// Nullable, so a record without an outpatient number serializes as nil and stays distinct
        /// from a real number 0.
        /// </summary>
        private int? m_nOutpId;
        /// <summary>
        /// The visit date and visit time are held apart: the date as a nullable DateTime, the time
        /// as free text in m_strVisitTime. Nothing here combines, parses or validates the two.
        /// </summary>
        private DateTime? m_dtVisitDate;
        private string m_strVisitTime;
        private string m_strSymptom;
        private string m_strResult;
        private string m_strDiagName;
        private string m_strDoctor;
        private string m_strDept;
        private string m_strNotes;
        private string m_strAdmitDept;
        private string m_strPatientCondition;
        /// <summary>
        /// Onset date is nullable and independent of m_dtVisitDate. No ordering between the two is
        /// enforced, so an onset later than the visit is stored as given.
        /// </summary>
        private DateTime? m_dtSickenDate;

        #region 属性信息
        /// <summary>
        /// 病人号
        /// </summary>
        [DataMemberAttribute]
        public string strPatientId
        {
            // Each accessor reads or writes its field directly, with no trimming or null check, so
            // an empty string and null are kept as different values.
            get { return this.m_strPatientId; }
            set { this.m_strPatientId = value; }
        }
        /// <summary>
        /// 门诊号
        /// </summary>
        [DataMemberAttribute]
        public int? nOutpId
        {
            get { return this.m_nOutpId; }
            set { this.m_nOutpId = value; }
        }
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMemberAttribute]
        public System.Nullable<System.DateTime> dtVisitDate
        {
            get { return this.m_dtVisitDate; }
            set { this.m_dtVisitDate = value; }
        }
        /// <summary>
        /// 就诊时间
        /// </summary>
        [DataMemberAttribute]
        public string strVisitTime
        {
            get { return this.m_strVisitTime; }
            set { this.m_strVisitTime = value; }
        }
        /// <summary>
        /// 门诊症状
        /// </summary>
        [DataMemberAttribute]
        public string strSymptom
        {
            get { return this.m_strSymptom; }
            set { this.m_strSymptom = value; }
        }
        /// <summary>
        /// 门诊体征
        /// </summary>
        [DataMemberAttribute]
        public string strResult
        {
            get { return this.m_strResult; }
            set { this.m_strResult = value; }
        }
        /// <summary>
        /// 诊断名称
        /// </summary>
        [DataMemberAttribute]
        public string strDiagName
        {
            get { return this.m_strDiagName; }
            set { this.m_strDiagName = value; }
        }
        /// <summary>
        /// 医生
        /// </summary>
        [DataMemberAttribute]
        public string strDoctor
        {
            get { return this.m_strDoctor; }
            set { this.m_strDoctor = value; }
        }
        /// <summary>
        /// 科室
        /// </summary>
        [DataMemberAttribute]
        public string strDept
        {
            get { return this.m_strDept; }
            set { this.m_strDept = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMemberAttribute]
        public string strNotes
        {
            get { return this.m_strNotes; }
            set { this.m_strNotes = value; }
        }
        /// <summary>
        /// 收住科室
        /// </summary>
        [DataMemberAttribute]
        public string strAdmitDept
        {
            get { return this.m_strAdmitDept; }
            set { this.m_strAdmitDept = value; }
        }
        /// <summary>
        /// 病人病情
        /// </summary>
        [DataMemberAttribute]
        public string strPatientCondition
        {
            get { return this.m_strPatientCondition; }
            set { this.m_strPatientCondition = value; }
        }
        /// <summary>
        /// 发病日期
        /// </summary>
        [DataMemberAttribute]
        public System.Nullable<System.DateTime> dtSickenDate
        {
            get { return this.m_dtSickenDate; }
            set { this.m_dtSickenDate = value; }
        }

        #endregion

    }

    /// <summary>
    /// Closes IHDList over IHDOutpMedrec under its own class name, so the collection contract is
    /// named IHDOutpMedrecList rather than a generated generic name. Items are written one element
    /// each, in enumeration order. An empty list yields an element with no items.
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDOutpMedrecList : IHDList<IHDOutpMedrec>
    {

    }

    /// <summary>
    /// Dictionary row that links a department code to a disease name and its symptom text. No key
    /// or uniqueness is enforced here, so duplicate or partial rows pass through unchanged.
    /// </summary>
    [DataContract]
    public class IHDDiseaseDict : IHDBaseInfo
    {
        /// <summary>
        /// A plain string code; nothing here checks it against any list of departments.
        /// </summary>
        private string m_strDeptCode;
        private string m_strDisease;
        private string m_strSymptom;
        #region 属性信息

        /// <summary>
        /// 科室代码
        /// </summary>
        [DataMemberAttribute]
        public string strDeptCode
        {
            get { return this.m_strDeptCode; }
            set { this.m_strDeptCode = value; }
        }
        /// <summary>
        /// 疾病名称
        /// </summary>
        [DataMemberAttribute]
        public string strDisease
        {
            get { return this.m_strDisease; }
            set { this.m_strDisease = value; }
        }
        /// <summary>
        /// 临床症状
        /// </summary>
        [DataMemberAttribute]
        public string strSymptom
        {
            get { return this.m_strSymptom; }
            set { this.m_strSymptom = value; }
        }
        #endregion

    }
    /// <summary>
    /// Named collection contract for disease dictionary rows, built the same way as
    /// IHDOutpMedrecList. The element name is IHDDiseaseDictList, and rows keep their enumeration
    /// order.
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDDiseaseDictList : IHDList< IHDDiseaseDict>
    {

    }
}

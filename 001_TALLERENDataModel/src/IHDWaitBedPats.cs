/*
 * Describes one patient waiting for a hospital bed as a data contract. It holds a wait number,
 * identity and demographics, fee type, contact details, the clinical diagnosis and admission
 * condition, the department and doctor waited for, registration and notification tracking, and
 * birthplace. Properties only move values into and out of private fields. The class neither counts
 * notifications nor validates codes, and no list class is declared beside it.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// ADT_候床病人 的封装类
    /// </summary>
    [DataContract]
    public class IHDWaitBedPats : IHDBaseInfo
    {
        /// <summary>
        /// Nullable, so null stands for an unassigned wait number rather than 0.
        /// </summary>
        private Nullable<int> m_nWaitNo;             
        private string m_strPatientID;               //病人ID
        private string m_strName;                    //姓名
        /// <summary>
        /// The phonetic spelling is stored alongside the name and is not derived from it here.
        /// </summary>
        private string m_strNamePhonetic;            //姓名拼音
        /// <summary>
        /// Sex is a free string, unlike the admission condition, which uses an enum.
        /// </summary>
        private string m_strSex;                     //性别
        /// <summary>
        /// Only the birth date is kept; no age is computed here.
        /// </summary>
        private Nullable<DateTime> m_dtDateOfBirth;  //出生日期
        /// <summary>
        /// Identity and fee type are strings with no enum behind them, so any text is accepted.
        /// </summary>
        private string m_strIdentity;                //人员身份
        private string m_strChargeType;              //费别
        /// <summary>
        /// All four contact fields are unchecked strings; holding the postcode as a string keeps
        /// its leading zeros.
        /// </summary>
        private string m_strMailingAddress;          //联系人住址
        private string m_strZipCode;                 //联系人住址邮编
        private string m_strContactPerson;           //联系人姓名
        private string m_strContactPhone;            //联系人电话
        /// <summary>
        /// The diagnosis is free text, and the admission condition beside it is the structured
        /// field.
        /// </summary>
        private string m_strClinicalDiagnosis;       //临床诊断
        /// <summary>
        /// Nullable enum, so an entry can omit the admission condition instead of defaulting to the
        /// enum's 0 value.
        /// </summary>
        private Nullable<IHDEnumPatAdmCondition> m_ePatAdmCondition;   //病人入院病情
        /// <summary>
        /// The department is held twice, as a code here and as a name in m_strDeptWaitForName;
        /// setting one does not update the other.
        /// </summary>
        private string m_strDeptWaitFor;             //候床科室代码
        /// <summary>
        /// The doctor is held as a code only.
        /// </summary>
        private string m_strConsultDoctor;           //经治医师代码
        /// <summary>
        /// Registration and last-notification times are independent nullable dates; the class does
        /// not require the notification to come after registration.
        /// </summary>
        private Nullable<DateTime> m_dtRegisterDate; //登记时间
        private Nullable<DateTime> m_dtLastNotingDate;  //最近一次通知时间
        /// <summary>
        /// A plain counter that the caller must increment; setting dtLastNotingDate does not change
        /// it.
        /// </summary>
        private Nullable<int> m_nNotifyTimes;         //通知次数 
        /// <summary>
        /// Birthplace code and name form a pair like the department pair, and each is set on its
        /// own.
        /// </summary>
        private string m_strBirthPlace;             //出生地代码
        private string m_strBirthPlaceName;         //出生地代码名称
        private string m_strDeptWaitForName;        //候床科室 名称
        /// <summary>
        /// 登记号
        /// </summary>
        [DataMember]
        public Nullable<int> nWaitNo
        {
            get { return m_nWaitNo; }
            set { m_nWaitNo = value; }
        }
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        /// <summary>
        /// 姓名拼音
        /// </summary>
        [DataMember]
        public string strNamePhonetic
        {
            get { return m_strNamePhonetic; }
            set { m_strNamePhonetic = value; }
        }
        /// <summary>
        /// 性别 
        /// </summary>
        [DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        /// <summary>
        /// 出生日期 
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }
        /// <summary>
        /// 人员身份 
        /// </summary>
        [DataMember]
        public string strIdentity
        {
            get { return m_strIdentity; }
            set { m_strIdentity = value; }
        }
        /// <summary>
        /// 费别
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }
        /// <summary>
        /// 联系人住址
        /// </summary>
        [DataMember]
        public string strMailingAddress
        {
            get { return m_strMailingAddress; }
            set { m_strMailingAddress = value; }
        }
        /// <summary>
        /// 联系人住址邮编
        /// </summary>
        [DataMember]
        public string strZipCode
        {
            get { return m_strZipCode; }
            set { m_strZipCode = value; }
        }
        /// <summary>
        /// 联系人姓名
        /// </summary>
        [DataMember]
        public string strContactPerson
        {
            get { return m_strContactPerson; }
            set { m_strContactPerson = value; }
        }
        /// <summary>
        /// 联系人电话
        /// </summary>
        [DataMember]
        public string strContactPhone 
        {
            get { return m_strContactPhone; }
            set { m_strContactPhone = value; }
        }
        /// <summary>
        /// 临床诊断
        /// </summary>
        [DataMember]
        public string strClinicalDiagnosis 
        {
            get { return m_strClinicalDiagnosis; }
            set { m_strClinicalDiagnosis = value; }
        }
        /// <summary>
        /// 病人入院病情
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumPatAdmCondition> ePatAdmCondition 
        {
            get { return m_ePatAdmCondition; }
            set { m_ePatAdmCondition = value; }
        }
        /// <summary>
        /// 候床科室代码
        /// </summary>
        [DataMember]
        public string strDeptWaitFor 
        {
            get { return m_strDeptWaitFor; }
            set { m_strDeptWaitFor = value; }
        }
        /// <summary>
        /// 经治医师代码
        /// </summary>
        [DataMember]
        public string strConsultDoctor
        {
            get { return m_strConsultDoctor; }
            set { m_strConsultDoctor = value; }
        }
        /// <summary>
        /// 登记时间
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtRegisterDate
        {
            get { return m_dtRegisterDate; }
            set { m_dtRegisterDate = value; }
        }
        /// <summary>
        /// 最近一次通知时间
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtLastNotingDate
        {
            get { return m_dtLastNotingDate; }
            set { m_dtLastNotingDate = value; }
        }
        /// <summary>
        /// 通知次数 
        /// </summary>
        [DataMember]
        public Nullable<int> nNotifyTimes
        {
            get { return m_nNotifyTimes; }
            set { m_nNotifyTimes = value; }
        }

        /// <summary>
        /// 出生地代码
        /// </summary>
        [DataMember]
        public string strBirthPlace
        {
            get { return m_strBirthPlace; }
            set { m_strBirthPlace = value; }
        }
        /// <summary>
        /// 出生地代码名称
        /// </summary>
        [DataMember]
        public string strBirthPlaceName
        {
            get { return m_strBirthPlaceName; }
            set { m_strBirthPlaceName = value; }
        }

        /// <summary>
        /// 候床科室 名称
        /// </summary>
        [DataMember]
        public string strDeptWaitForName
        {
            get { return m_strDeptWaitForName; }
            // The setter accepts null; no property in this class rejects or trims a value.
            set { m_strDeptWaitForName = value; }
        }    

    }

}

/*
 * Describes one patient currently in hospital as a WCF data contract. It covers identity and
 * contact details, the current ward, department and bed, clinical state, nursing class, diagnosis
 * and the running money figures. Every member except the public field strPatientClass is a
 * property over a private m_ field with a plain get and set. The class therefore checks nothing
 * and computes nothing, and its values come from whoever fills it or from deserialization. Nearly
 * all members are strings or nullable value types, so null stands for a value that was not
 * supplied. IHDInPatBasicInfoList serializes a set of these records as a collection.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 在院病人基本信息集
    /// </summary>
    [DataContract]
    public class IHDInPatBasicInfo: IHDBaseInfo
    {
        /// <summary>
        /// 病人性质
        /// </summary>
        [DataMember]
        public String strPatientClass;
        /// <summary>
        /// 病人编号
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            // This is kept as a string, unlike nVisitID which is an int?, so leading zeros or
            // letters in the number survive a round trip unchanged.
            get
            {
                return m_strPatientID;
            }
            set
            {
                m_strPatientID = value;
            }
        }
        private string m_strPatientID;
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            // Because this is an int?, a record may be sent with no visit number at all. Readers
            // must handle null rather than assume zero.
            get
            {
                return m_nVisitID;
            }
            set
            {
                m_nVisitID = value;
            }
        }
        private int? m_nVisitID;
        /// <summary>
        /// 病房编码
        /// </summary>
        [DataMember]
        public string strWardCode
        {
            // The ward code and its readable name in strWardCodeName are separate members. Nothing
            // copies or looks up one from the other.
            get
            {
                return m_strWardCode;
            }
            set
            {
                m_strWardCode = value;
            }
        }
        private string m_strWardCode;
        /// <summary>
        /// 科室编码
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            // The department code is independent of strDeptName. A record can carry either one,
            // both, or a pair that do not match, since nothing compares them.
            get
            {
                return m_strDeptCode;
            }
            set
            {
                m_strDeptCode = value;
            }
        }
        private string m_strDeptCode;
        /// <summary>
        /// 病床号
        /// </summary>
        [DataMember]
        public int? nBedNo
        {
            // The numeric bed number is separate from the text in strBedLabel. Setting one does
            // not fill in the other.
            get
            {
                return m_nBedNo;
            }
            set
            {
                m_nBedNo = value;
            }
        }
        private int? m_nBedNo;
        /// <summary>
        /// 入病房日期
        /// </summary>
        [DataMember]
        public DateTime? dtAdmWardDateTime
        {
            // The time of entering the ward is stored apart from dtAdmissionDateTime. No check
            // requires the ward time to fall on or after the admission time, and either value may
            // be null.
            get
            {
                return m_dtAdmWardDateTime;
            }
            set
            {
                m_dtAdmWardDateTime = value;
            }
        }
        private DateTime? m_dtAdmWardDateTime;
        /// <summary>
        /// 诊断
        /// </summary>
        [DataMember]
        public string strDiagnosis
        {
            get
            {
                return m_strDiagnosis;
            }
            set
            {
                m_strDiagnosis = value;
            }
        }
        private string m_strDiagnosis;
        /// <summary>
        /// 病人情况
        /// </summary>
        [DataMember]
        public IHDEnumPatientStatus? ePatCondition
        {
            // Null means no condition was recorded. A non-null value is passed through as the
            // IHDEnumPatientStatus value that was assigned, without mapping.
            get
            {
                return m_ePatCondition;
            }
            set
            {
                m_ePatCondition = value;
            }
        }
        private IHDEnumPatientStatus? m_ePatCondition;
        /// <summary>
        /// 护理等级
        /// </summary>
        [DataMember]
        public IHDEnumNursingClass? eNursingClass
        {
            // The nursing class is held as a nullable IHDEnumNursingClass. It is stored as given,
            // and null is a valid state that readers must allow for.
            get
            {
                return m_eNursingClass;
            }
            set
            {
                m_eNursingClass = value;
            }
        }
        private IHDEnumNursingClass? m_eNursingClass;

        /// <summary>
        /// 手术日期
        /// </summary>
        [DataMember]
        public DateTime? dtOperatingDate
        {
            // The operation date is independent of both admission times, and nothing orders it
            // against them.
            get
            {
                return m_dtOperatingDate;
            }
            set
            {
                m_dtOperatingDate = value;
            }
        }
        private DateTime? m_dtOperatingDate;

        /// <summary>
        /// 主管医师
        /// </summary>
        [DataMember]
        public string strDoctorInCharge
        {
            get
            {
                return m_strDoctorInCharge;
            }
            set
            {
                m_strDoctorInCharge = value;
            }
        }
        private string m_strDoctorInCharge;
        /// <summary>
        /// 预交金
        /// </summary>
        [DataMember]
        public Double? dPrepayments
        {
            // The money members are double?, so they are binary floating point. For example,
            // adding 0.1 and 0.2 yields 0.30000000000000004. Any sum or comparison should be
            // rounded before display.
            get
            {
                return m_dPrepayments;
            }
            set
            {
                m_dPrepayments = value;
            }
        }
        private Double? m_dPrepayments;
        /// <summary>
        /// 实收费用
        /// </summary>
        [DataMember]
        public Double? dTotalCosts
        {
            // dTotalCosts and dTotalCharges are two separate stored amounts, and neither is
            // computed from the other or from dPrepayments. A difference such as dPrepayments
            // minus dTotalCharges, for example 5000.0 - 3200.5 = 1799.5, must be worked out by the
            // caller, and the caller must also handle null operands.
            get
            {
                return m_dTotalCosts;
            }
            set
            {
                m_dTotalCosts = value;
            }
        }
        private Double? m_dTotalCosts;
        /// <summary>
        /// 总收费用
        /// </summary>
        [DataMember]
        public Double? dTotalCharges
        {
            get
            {
                return m_dTotalCharges;
            }
            set
            {
                m_dTotalCharges = value;
            }
        }
        private Double? m_dTotalCharges;
        /// <summary>
        /// 入院日期
        /// </summary>
        [DataMember]
        public DateTime? dtAdmissionDateTime
        {
            get
            {
                return m_dtAdmissionDateTime;
            }
            set
            {
                m_dtAdmissionDateTime = value;
            }
        }
        private DateTime? m_dtAdmissionDateTime;
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            // The name and its phonetic form in strNamePhonetic are independent strings. Updating
            // one does not regenerate the other.
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }
        private string m_strName;
        /// <summary>
        /// 姓别
        /// </summary>
        [DataMember]
        public string strSex
        {
            // Sex is free text with no restriction on its values here, so any string the source
            // sends is kept.
            get
            {
                return m_strSex;
            }
            set
            {
                m_strSex = value;
            }
        }
        private string m_strSex;
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strInpNo
        {
            get
            {
                return m_strInpNo;
            }
            set
            {
                m_strInpNo = value;
            }
        }
        private string m_strInpNo;
        /// <summary>
        /// 付款类别名称
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            get
            {
                return m_strChargeType;
            }
            set
            {
                m_strChargeType = value;
            }
        }
        private string m_strChargeType;
        /// <summary>
        /// 病人姓名拼音
        /// </summary>
        [DataMember]
        public string strNamePhonetic
        {
            get
            {
                return m_strNamePhonetic;
            }
            set
            {
                m_strNamePhonetic = value;
            }
        }
        private string m_strNamePhonetic;
        /// <summary>
        /// 病人血型
        /// </summary>
        [DataMember]
        public string strBloodType
        {
            get
            {
                return m_strBloodType;
            }
            set
            {
                m_strBloodType = value;
            }
        }
        private string m_strBloodType;
        /// <summary>
        /// Rh 血型，阳性时为 true
        /// </summary>
        [DataMember]
        public bool? bBloodTypeRH
        {
            // This has three states: true means Rh positive, false means negative, and null means
            // unknown. Test it with == true or GetValueOrDefault instead of reading .Value, which
            // throws when the value is null.
            get
            {
                return m_bBloodTypeRH;
            }
            set
            {
                m_bBloodTypeRH = value;
            }
        }
        private bool? m_bBloodTypeRH;
        /// <summary>
        /// 出生地
        /// </summary>
        [DataMember]
        public string strBirthPlace
        {
            get
            {
                return m_strBirthPlace;
            }
            set
            {
                m_strBirthPlace = value;
            }
        }
        private string m_strBirthPlace;
        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        public DateTime? dtBirthDate
        {
            // The birth date is stored separately from nAge. Neither is derived from the other, so
            // they can disagree if only one is updated.
            get
            {
                return m_dtBirthDate;
            }
            set
            {
                m_dtBirthDate = value;
            }
        }
        private DateTime? m_dtBirthDate;
        /// <summary>
        /// 家长姓名
        /// </summary>
        [DataMember]
        public string strNextOfKin
        {
            get
            {
                return m_strNextOfKin;
            }
            set
            {
                m_strNextOfKin = value;
            }
        }
        private string m_strNextOfKin;
        /// <summary>
        /// This string is paired by name with strNextOfKin and is distinct from strHomePhone. It is
        /// stored as free text with no format check.
        /// </summary>
        [DataMember]
        public string strNextOfKinPhone
        {
            get
            {
                return m_strNextOfKinPhone;
            }
            set
            {
                m_strNextOfKinPhone = value;
            }
        }
        private string m_strNextOfKinPhone;
        /// <summary>
        /// 病人职业
        /// </summary>
        [DataMember]
        public string strOccupation
        {
            // The occupation value and strOccupationName are separate members, and nothing keeps
            // them in step.
            get
            {
                return m_strOccupation;
            }
            set
            {
                m_strOccupation = value;
            }
        }
        private string m_strOccupation;
        /// <summary>
        /// 病人婚姻状况
        /// </summary>
        [DataMember]
        public string strMaritalStatus
        {
            // The marital status text is separate from the single-character chMaritalStatusCode.
            // The class never converts between them.
            get
            {
                return m_strMaritalStatus;
            }
            set
            {
                m_strMaritalStatus = value;
            }
        }
        private string m_strMaritalStatus;
        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        public string strServiceAgency
        {
            get
            {
                return m_strServiceAgency;
            }
            set
            {
                m_strServiceAgency = value;
            }
        }
        private string m_strServiceAgency;
        /// <summary>
        /// 身分证号
        /// </summary>
        [DataMember]
        public string strIdentity
        {
            // The identity number is stored as text, so every character is kept as given. No
            // length or checksum test is applied.
            get
            {
                return m_strIdentity;
            }
            set
            {
                m_strIdentity = value;
            }
        }
        private string m_strIdentity;
        /// <summary>
        /// 联系人地址
        /// </summary>
        [DataMember]
        public string strMailingAddress
        {
            get
            {
                return m_strMailingAddress;
            }
            set
            {
                m_strMailingAddress = value;
            }
        }
        private string m_strMailingAddress;
        /// <summary>
        /// 邮编
        /// </summary>
        [DataMember]
        public string strZipCode
        {
            // The postal code is a string rather than a number, so leading zeros are preserved.
            get
            {
                return m_strZipCode;
            }
            set
            {
                m_strZipCode = value;
            }
        }
        private string m_strZipCode;
        /// <summary>
        /// 家庭电话
        /// </summary>
        [DataMember]
        public string strHomePhone
        {
            get
            {
                return m_strHomePhone;
            }
            set
            {
                m_strHomePhone = value;
            }
        }
        private string m_strHomePhone;
        /// <summary>
        /// 科室名称
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            get
            {
                return m_strDeptName;
            }
            set
            {
                m_strDeptName = value;
            }
        }
        private string m_strDeptName;
        /// <summary>
        /// 年龄
        /// </summary>
        [DataMember]
        public int? nAge
        {
            get
            {
                return m_nAge;
            }
            set
            {
                m_nAge = value;
            }
        }
        private int? m_nAge;
        /// <summary>
        /// 计费日期
        /// </summary>
        [DataMember]
        public DateTime? dtBillingDateTime
        {
            // The billing time is independent of the admission and ward times and may be null.
            get
            {
                return m_dtBillingDateTime;
            }
            set
            {
                m_dtBillingDateTime = value;
            }
        }
        private DateTime? m_dtBillingDateTime;
        /// <summary>
        /// 身高
        /// </summary>
        [DataMember]
        public double? dBodyHeight
        {
            // Height and weight are plain double? values with no unit attached by this class.
            // Nothing derived from them, such as a body-mass figure, is computed here.
            get
            {
                return m_dBodyHeight;
            }
            set
            {
                m_dBodyHeight = value;
            }
        }
        private double? m_dBodyHeight;
        /// <summary>
        /// 体重
        /// </summary>
        [DataMember]
        public double? dBodyWeight
        {
            get
            {
                return m_dBodyWeight;
            }
            set
            {
                m_dBodyWeight = value;
            }
        }
        private double? m_dBodyWeight;
        /// <summary>
        /// 药物过敏
        /// </summary>
        [DataMember]
        public string strAlergyDrugs
        {
            // The allergy text and strAlergyDrugsCode are independent strings. A record may carry
            // one without the other.
            get
            {
                return m_strAlergyDrugs;
            }
            set
            {
                m_strAlergyDrugs = value;
            }
        }
        private string m_strAlergyDrugs;
        /// <summary>
        /// 药物过敏代码
        /// </summary>
        [DataMember]
        public string strAlergyDrugsCode
        {
            get
            {
                return m_strAlergyDrugsCode;
            }
            set
            {
                m_strAlergyDrugsCode = value;
            }
        }
        private string m_strAlergyDrugsCode;
        /// <summary>
        /// 经手人员
        /// </summary>
        [DataMember]
        public string strOperator
        {
            // In this contract strOperator is the person who handled the record. IHDOutPat uses
            // the same member name for the surgeon, so values should not be copied between them by
            // name.
            get
            {
                return m_strOperator;
            }
            set
            {
                m_strOperator = value;
            }
        }
        private string m_strOperator;
        /// <summary>
        /// 病人职业名称
        /// </summary>
        [DataMember]
        public string strOccupationName
        {
            get
            {
                return m_strOccupationName;
            }
            set
            {
                m_strOccupationName = value;
            }
        }
        private string m_strOccupationName;
        /// <summary>
        /// 科室主任名称
        /// </summary>
        [DataMember]
        public string strDeptInCharge
        {
            get
            {
                return m_strDeptInCharge;
            }
            set
            {
                m_strDeptInCharge = value;
            }
        }
        private string m_strDeptInCharge;
        /// <summary>
        /// 病房名称
        /// </summary>
        [DataMember]
        public string strWardCodeName
        {
            // This is the readable ward name to go with strWardCode. It is supplied separately and
            // never looked up.
            get
            {
                return m_strWardCodeName;
            }
            set
            {
                m_strWardCodeName = value;
            }
        }
        private string m_strWardCodeName;
        /// <summary>
        /// 婚姻状况代码
        /// </summary>
        [DataMember]
        public char? chMaritalStatusCode
        {
            // Because this is a char?, the marital status travels as one character or as null,
            // separate from the text in strMaritalStatus.
            get
            {
                return m_chMaritalStatusCode;
            }
            set
            {
                m_chMaritalStatusCode = value;
            }
        }
        private char? m_chMaritalStatusCode;
        /// <summary>
        /// 床头卡标签
        /// </summary>
        [DataMember]
        public string strBedLabel
        {
            get
            {
                return m_strBedLabel;
            }
            set
            {
                m_strBedLabel = value;
            }
        }
        private string m_strBedLabel;
        /// <summary>
        /// 结算标识
        /// </summary>
        [DataMember]
        public IHDEnumSettledIndicator? eSettledIndicator
        {
            // Null means the settlement state was not supplied. Otherwise the
            // IHDEnumSettledIndicator value is carried as assigned.
            get
            {
                return m_eSettledIndicator;
            }
            set
            {
                m_eSettledIndicator = value;
            }
        }
        private IHDEnumSettledIndicator? m_eSettledIndicator;

        /// <summary>
        /// 病人性质名称
        /// </summary>
        [DataMember]
        public string strPatientClassName
        {
            // This property is backed by m_PatientClassName and is distinct from the public field
            // strPatientClass. Setting the name leaves the class value untouched, and both are
            // serialized as separate members.
            get
            {
                return m_PatientClassName;
            }
            set
            {
                m_PatientClassName = value;
            }
        }
        private string m_PatientClassName;
    }
}

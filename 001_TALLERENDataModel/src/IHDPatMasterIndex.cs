/*
 * Holds one patient's master index record (identity, demographics, contact, next-of-kin, card and
 * registration data) as a data contract with no behaviour. Each property's setter and getter pass
 * straight to a private field, and every property is marked [DataMember]. The serializer emits
 * them by property name, in alphabetical order after any IHDBaseInfo data members. No list
 * contract is declared alongside it, unlike the order classes.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人主索引
    /// </summary>
    [DataContract]
    public class IHDPatMasterIndex : IHDBaseInfo
    {
        /// <summary>
        /// None of the fields has an initializer, so an unset member serializes as null. Nothing
        /// here requires the patient ID or any other member to be present.
        /// </summary>
        private string m_strPatientID;
        private string m_strInpuNO;
        private string m_strName;
        private string m_strNamePhonetic;
        private string m_strSex;
        /// <summary>
        /// Dates that may be unknown are DateTime? rather than DateTime. A missing value is null
        /// instead of DateTime.MinValue.
        /// </summary>
        private DateTime? m_dtDateOfBirth;
        private string m_strBitrhPlace;
        private string m_strCitizenShip;
        private string m_strNation;
        private string m_strIdNO;
        private string m_strIdentity;
        private string m_strChargeType;
        private string m_strUnitInContract;
        private string m_strMailingAddress;
        private string m_strZipCode;
        private string m_strPhoneNumberHome;
        private string m_strPhoneNumberBusiness;
        private string m_strNextOfKin;
        private string m_strRelationShip;
        private string m_strNextOfKinAddr;
        private string m_strNextOfKinZipCode;
        private string m_strNextOfKinPhone;
        private DateTime? m_dtLastVisitDate;
        private int? m_nVipIndicator;
        private DateTime? m_dtCreateDate;
        private string m_strOperator;
        private string m_strCardNO;
        private string m_strNO;
        private string m_strZYLSH;
        private string m_strCardStatus;
        private string m_strRundCode;
        private int? m_nSecretLevel;
        private string m_strPlaceIndicator;
        private string m_strOccupation;

        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            // The setter is written before the getter here. That order has no effect on behaviour
            // or on serialization.
            set { m_strPatientID = value; }
            get { return m_strPatientID; }
        }

        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strInpuNO
        {
            set { m_strInpuNO = value; }
            get { return m_strInpuNO; }
        }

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
        ///  姓名拼音
        /// </summary>
        [DataMember]
        public string strNamePhonetic
        {
            set { m_strNamePhonetic = value; }
            get { return m_strNamePhonetic; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string strSex
        {
            set { m_strSex = value; }
            get { return m_strSex; }
        }

        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        public DateTime? dtDateOfBirth
        {
            // The birth date is stored as given. No age is derived and no check stops a future
            // date.
            set { m_dtDateOfBirth = value; }
            get { return m_dtDateOfBirth; }
        }

        /// <summary>
        /// 籍贯地址
        /// </summary>
        [DataMember]
        public string strBitrhPlace
        {
            // This member keeps the name strBitrhPlace. That name is the serialized member name,
            // so correcting its spelling would change the contract.
            set { m_strBitrhPlace = value; }
            get { return m_strBitrhPlace; }
        }

        /// <summary>
        /// 户口类别
        /// </summary>
        [DataMember]
        public string strCitizenShip
        {
            set { m_strCitizenShip = value; }
            get { return m_strCitizenShip; }
        }

        /// <summary>
        /// 民族
        /// </summary>
        [DataMember]
        public string strNation
        {
            set { m_strNation = value; }
            get { return m_strNation; }
        }

        /// <summary>
        /// 身份证号
        /// </summary>
        [DataMember]
        public string strIdNO
        {
            // strIdNO and strRundCode are independent strings. The class does not compare them or
            // keep them consistent.
            set { m_strIdNO = value; }
            get { return m_strIdNO; }
        }

        /// <summary>
        /// 身份
        /// </summary>
        [DataMember]
        public string strIdentity
        {
            set { m_strIdentity = value; }
            get { return m_strIdentity; }
        }

        /// <summary>
        /// 费用类型
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            set { m_strChargeType = value; }
            get { return m_strChargeType; }
        }

        /// <summary>
        /// 合同单位
        /// </summary>
        [DataMember]
        public string strUnitInContract
        {
            set { m_strUnitInContract = value; }
            get { return m_strUnitInContract; }
        }

        /// <summary>
        /// 联系地址
        /// </summary>
        [DataMember]
        public string strMailingAddress
        {
            set { m_strMailingAddress = value; }
            get { return m_strMailingAddress; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        [DataMember]
        public string strZipCode
        {
            // The postal code is kept as a string, so leading zeros survive: "010010" stays six
            // characters, whereas an int would become 10010.
            set { m_strZipCode = value; }
            get { return m_strZipCode; }
        }

        /// <summary>
        /// 电话(家)
        /// </summary>
        [DataMember]
        public string strPhoneNumberHome
        {
            // Phone numbers are strings, which keeps leading zeros, plus signs and hyphens exactly
            // as entered. No format check is made.
            set { m_strPhoneNumberHome = value; }
            get { return m_strPhoneNumberHome; }
        }

        /// <summary>
        /// 电话(单位)
        /// </summary>
        [DataMember]
        public string strPhoneNumberBusiness
        {
            set { m_strPhoneNumberBusiness = value; }
            get { return m_strPhoneNumberBusiness; }
        }

        /// <summary>
        /// 第一联系人
        /// </summary>
        [DataMember]
        public string strNextOfKin
        {
            // The next-of-kin fields are four separate strings (name, address, postal code,
            // phone). Any of them can be null while others are set.
            set { m_strNextOfKin = value; }
            get { return m_strNextOfKin; }
        }

        /// <summary>
        /// 关系
        /// </summary>
        [DataMember]
        public string strRelationShip
        {
            set { m_strRelationShip = value; }
            get { return m_strRelationShip; }
        }

        /// <summary>
        /// 第一联系人地址
        /// </summary>
        [DataMember]
        public string strNextOfKinAddr
        {
            set { m_strNextOfKinAddr = value; }
            get { return m_strNextOfKinAddr; }
        }

        /// <summary>
        /// 第一联系人邮编
        /// </summary>
        [DataMember]
        public string strNextOfKinZipCode
        {
            set { m_strNextOfKinZipCode = value; }
            get { return m_strNextOfKinZipCode; }
        }

        /// <summary>
        /// 第一联系人电话
        /// </summary>
        [DataMember]
        public string strNextOfKinPhone
        {
            set { m_strNextOfKinPhone = value; }
            get { return m_strNextOfKinPhone; }
        }

        /// <summary>
        /// 上次就诊日期
        /// </summary>
        [DataMember]
        public DateTime? dtLastVisitDate
        {
            set { m_dtLastVisitDate = value; }
            get { return m_dtLastVisitDate; }
        }

        /// <summary>
        /// 贵宾标志
        /// </summary>
        [DataMember]
        public int? nVipIndicator
        {
            // The VIP flag is an int? rather than a bool. Besides null, any integer is accepted
            // and no set of allowed values is enforced here.
            set { m_nVipIndicator = value; }
            get { return m_nVipIndicator; }
        }

        /// <summary>
        /// 建档日期
        /// </summary>
        [DataMember]
        public DateTime? dtCreateDate
        {
            // The creation date and the operator are stored as supplied. The class does not fill
            // either in on construction.
            set { m_dtCreateDate = value; }
            get { return m_dtCreateDate; }
        }

        /// <summary>
        /// 建档人
        /// </summary>
        [DataMember]
        public string strOperator
        {
            set { m_strOperator = value; }
            get { return m_strOperator; }
        }

        /// <summary>
        /// 患者卡号
        /// </summary>
        [DataMember]
        public string strCardNO
        {
            // The patient card number, the transfusion card number (strNO) and the inpatient
            // serial (strZYLSH) are unrelated strings with no cross-check.
            set { m_strCardNO = value; }
            get { return m_strCardNO; }
        }

        /// <summary>
        /// 输血卡号
        /// </summary>
        [DataMember]
        public string strNO
        {
            set { m_strNO = value; }
            get { return m_strNO; }
        }

        /// <summary>
        /// 住院流水号
        /// </summary>
        [DataMember]
        public string strZYLSH
        {
            set { m_strZYLSH = value; }
            get { return m_strZYLSH; }
        }

        /// <summary>
        /// 卡状态
        /// </summary>
        [DataMember]
        public string strCardStatus
        {
            // The card status is free text. Compare it as a string, not as a number.
            set { m_strCardStatus = value; }
            get { return m_strCardStatus; }
        }

        /// <summary>
        /// 居民身份证号码
        /// </summary>
        [DataMember]
        public string strRundCode
        {
            set { m_strRundCode = value; }
            get { return m_strRundCode; }
        }

        /// <summary>
        /// 保密级别
        /// </summary>
        [DataMember]
        public int? nSecretLevel
        {
            // The secrecy level is an int? with no range check. Callers that grade access by it
            // must handle null and unexpected values themselves.
            set { m_nSecretLevel = value; }
            get { return m_nSecretLevel; }
        }

        /// <summary>
        /// 地区性质
        /// </summary>
        [DataMember]
        public string strPlaceIndicator
        {
            set { m_strPlaceIndicator = value; }
            get { return m_strPlaceIndicator; }
        }

        /// <summary>
        /// 职业
        /// </summary>
        [DataMember]
        public string strOccupation
        {
            // Occupation, like the other descriptive members, passes through unvalidated.
            set { m_strOccupation = value; }
            get { return m_strOccupation; }
        }
    }
}

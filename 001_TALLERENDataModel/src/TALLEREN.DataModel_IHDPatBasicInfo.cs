/*
 * Holds one patient's demographic, contact, next-of-kin and coding values as a data contract
 * derived from IHDBaseInfo, so DataContractSerializer can carry them between processes. Each
 * private field backs exactly one [DataMember] property, and its getter and setter pass the value
 * through unchanged, with no validation, trimming or conversion. Because the class is marked
 * [DataContract], only those properties are serialized and the fields themselves are not. Every
 * field is a string or a nullable type, so any member that is never set, or is absent from
 * incoming data, reads back as null.
 */
namespace TALLEREN.DataModel
{
    using System;
    using System.Runtime.Serialization;
    /// <summary>
    /// 患者基本信息类
    /// </summary>
    [DataContract]
    public class IHDPatBasicInfo : IHDBaseInfo
    {
        /// <summary>
        /// None of these backing fields carries [DataMember], so renaming a field leaves the
        /// serialized contract unchanged. Renaming a property does change it, because each data
        /// member name defaults to its property name.
        /// </summary>
        string m_strPatientID;
        string m_strName;
        string m_strSex;
        /// <summary>
        /// Nullable, so a missing birth date stays null rather than becoming DateTime.MinValue as a
        /// plain DateTime field would.
        /// </summary>
        DateTime? m_dtDateOfBirth;
        string m_strIdentity;
        string m_strMailingAddress;
        string m_strZipCode;
        string m_strInpNo;
        string m_strNamePhonetic;
        string m_strBirthPlace;
        string m_strChargeType;
        string m_strNextOfKin;
        string m_strNextOfKinPhone;
        string m_strNation;
        string m_strNextOfKinZipCode;
        /// <summary>
        /// Stored apart from m_strIdentity, so setting one of them never changes the other.
        /// </summary>
        string m_strIDNO;
        string m_strPhoneNumberBusiness;
        string m_strPhoneNumberHome;
        string m_strNextOfKinAddr;
        string m_strRelationship;
        /// <summary>
        /// m_strBirthPlace and m_strBirthPlaceName are set independently, and nothing here derives
        /// a name from a code.
        /// </summary>
        string m_strBirthPlaceName;
        /// <summary>
        /// m_strNation and m_strNationCode are independent. Setting one never updates the other, so
        /// callers have to keep the name and the code in step themselves.
        /// </summary>
        string m_strNationCode;
        string m_strCityzenShipName;
        /// <summary>
        /// The same pairing holds here: m_strCityzenShipName and m_strCityzenShip, like
        /// m_strUnitInContrName and m_strUnitInContr, are stored with no link between them.
        /// </summary>
        string m_strCityzenShip;
        string m_strUnitInContrName;
        string m_strUnitInContr;
        /// <summary>
        /// A nullable char stored next to the free-text m_strSex with no check that the two agree.
        /// Null means no code was set.
        /// </summary>
        char? m_chSexCode;
        /// <summary>
        /// Nullable enum, so null can mean that no secrecy level was supplied, as distinct from any
        /// defined IHDEnumSecretLevel value.
        /// </summary>
        IHDEnumSecretLevel? m_eSecretLevel;
        string m_strPlaceIndicator;

        /// <summary>
        /// 患者ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            // No [DataMember] here sets Order. DataContractSerializer therefore writes the
            // base-class members first and then these in alphabetical order by name, not in
            // declaration order.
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
        public DateTime? dtDateOfBirth
        {
            // A null birth date round-trips as null, so code that reads this value must handle the
            // missing case before doing date arithmetic.
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        [DataMember]
        public string strIdentity
        {
            get { return m_strIdentity; }
            set { m_strIdentity = value; }
        }

        /// <summary>
        /// 通讯地址
        /// </summary>
        [DataMember]
        public string strMailingAddress
        {
            get { return m_strMailingAddress; }
            set { m_strMailingAddress = value; }
        }

        /// <summary>
        /// 邮政编码
        /// </summary>
        [DataMember]
        public string strZipCode
        {
            get { return m_strZipCode; }
            set { m_strZipCode = value; }
        }

        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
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
        /// 出生地
        /// </summary>
        [DataMember]
        public string strBirthPlace
        {
            get { return m_strBirthPlace; }
            set { m_strBirthPlace = value; }
        }

        /// <summary>
        /// 费用类型
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        [DataMember]
        public string strNextOfKin
        {
            get { return m_strNextOfKin; }
            set { m_strNextOfKin = value; }
        }

        /// <summary>
        /// 联系人电话
        /// </summary>
        [DataMember]
        public string strNextOfKinPhone
        {
            get { return m_strNextOfKinPhone; }
            set { m_strNextOfKinPhone = value; }
        }

        /// <summary>
        /// 民族
        /// </summary>
        [DataMember]
        public string strNation
        {
            get { return m_strNation; }
            set { m_strNation = value; }
        }

        /// <summary>
        /// 联系人邮政编码
        /// </summary>
        [DataMember]
        public string strNextOfKinZipCode
        {
            get { return m_strNextOfKinZipCode; }
            set { m_strNextOfKinZipCode = value; }
        }

        /// <summary>
        /// 身份证号
        /// </summary>
        [DataMember]
        public string strIDNO
        {
            // Whatever was last assigned is returned as is, including null or an empty string, and
            // no format check is applied.
            get { return m_strIDNO; }
            set { m_strIDNO = value; }
        }

        /// <summary>
        /// 单位电话
        /// </summary>
        [DataMember]
        public string strPhoneNumberBusiness
        {
            get { return m_strPhoneNumberBusiness; }
            set { m_strPhoneNumberBusiness = value; }
        }

        /// <summary>
        /// 住宅电话
        /// </summary>
        [DataMember]
        public string strPhoneNumberHome
        {
            get { return m_strPhoneNumberHome; }
            set { m_strPhoneNumberHome = value; }
        }

        /// <summary>
        /// 联系人地址
        /// </summary>
        [DataMember]
        public string strNextOfKinAddr
        {
            get { return m_strNextOfKinAddr; }
            set { m_strNextOfKinAddr = value; }
        }

        /// <summary>
        /// 联系人关系
        /// </summary>
        [DataMember]
        public string strRelationship
        {
            get { return m_strRelationship; }
            set { m_strRelationship = value; }
        }

        /// <summary>
        /// 出生地名称
        /// </summary>
        [DataMember]
        public string strBirthPlaceName
        {
            get { return m_strBirthPlaceName; }
            set { m_strBirthPlaceName = value; }
        }

        /// <summary>
        /// 民族编码
        /// </summary>
        [DataMember]
        public string strNationCode
        {
            get { return m_strNationCode; }
            set { m_strNationCode = value; }
        }

        /// <summary>
        /// 国籍名称
        /// </summary>
        [DataMember]
        public string strCityzenShipName
        {
            get { return m_strCityzenShipName; }
            set { m_strCityzenShipName = value; }
        }

        /// <summary>
        /// 国籍编码
        /// </summary>
        [DataMember]
        public string strCityzenShip
        {
            get { return m_strCityzenShip; }
            set { m_strCityzenShip = value; }
        }

        /// <summary>
        /// 监护单位名称
        /// </summary>
        [DataMember]
        public string strUnitInContrName
        {
            get { return m_strUnitInContrName; }
            set { m_strUnitInContrName = value; }
        }

        /// <summary>
        /// 监护单位编码
        /// </summary>
        [DataMember]
        public string strUnitInContr
        {
            get { return m_strUnitInContr; }
            set { m_strUnitInContr = value; }
        }

        /// <summary>
        /// 性别编码
        /// </summary>
        [DataMember]
        public char? chSexCode
        {
            // This returns only what was stored here. It is never computed from strSex, so the two
            // can differ.
            get { return m_chSexCode; }
            set { m_chSexCode = value; }
        }

        /// <summary>
        /// 保密级别
        /// </summary>
        [DataMember]
        public IHDEnumSecretLevel? eSecretLevel
        {
            // Reading before any assignment or deserialization yields null.
            get { return m_eSecretLevel; }
            set { m_eSecretLevel = value; }
        }

        /// <summary>
        /// 地点指示符
        /// </summary>
        [DataMember]
        public string strPlaceIndicator
        {
            // Like every other property in the class, this is a plain pass-through, so a value
            // written here is exactly what a later read or serialization sees.
            get { return m_strPlaceIndicator; }
            set { m_strPlaceIndicator = value; }
        }

    }
}

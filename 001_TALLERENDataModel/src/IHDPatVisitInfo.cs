/*
 * Gathers what is recorded about one patient's hospital visit into one object serialized as a data
 * contract: identity, admission and discharge, care counters, staff, contact and insurance data.
 * Each marked property only reads or writes its own private field, with no validation, conversion
 * or derived value. Every check therefore falls to the code that fills or reads the object.
 * Several facts are held twice in different forms, such as a string and an enum or a code and a
 * name, and setting one never updates the other. Property names fix the serialized member names.
 */
namespace TALLEREN.DataModel
{
    using System;
    using System.Runtime.Serialization;

    ////病人就诊信息：
    ////*医院id、医院名称、病人名称、病人ID（唯一标识一个病人）、就诊ID（唯一标识一人病人的一次就诊）、
    ////*入院类型、入院时间、病人入院科室、出院时间、病人出科科室、出院方式、主治医生、
    ////*费别、编目日期、药物过敏、急诊科抢救次数、加急次数、病重天数、病危天数、ICU天数、
    ////*CCU天数、特护天数、一级护理天数、二级护理天数、输液反应次数、压伤次数、病案号、
    ////病案质量、剖检标志、血型、输血次数、输血总量、病人出科状态。
    [DataContract]
    public class IHDPatVisitInfo : IHDBaseInfo
    {
        #region Define

        /// <summary>
        /// None of these fields is marked as a data member or has an initializer. They are
        /// serialized only through the properties below, and every one is null until its property
        /// is set.
        /// </summary>
        private string m_strHospitalID;
        private string m_strHospitalName;
        /// <summary>
        /// Patient class as free text. The enum form m_ePatientClass is a separate field, so a
        /// caller that writes one and reads the other sees null or a stale value.
        /// </summary>
        private string m_strPatientClass;
        private string m_strPatCondition;
        /// <summary>
        /// Discharge disposition is held twice: as text here and as a single character in
        /// m_chDischargeDisposition. The two are filled independently and can disagree.
        /// </summary>
        private string m_strDischargeDisposition;
        private string m_strName;
        private string m_strPatientID;
        /// <summary>
        /// Nullable, so a missing visit number serializes as null instead of a misleading 0.
        /// </summary>
        private int?   m_nVisitID;

        /// <summary>
        /// Admission and discharge times are independent nullable values. Nothing here requires a
        /// discharge time to be set or to fall after the admission time.
        /// </summary>
        private DateTime? m_dtAdmissionDateTime;
        /// <summary>
        /// The department fields here and the matching Name fields further down are separate
        /// strings; filling m_strDeptAdmissionTo does not fill m_strDeptAdmissionToName.
        /// </summary>
        private string m_strDeptAdmissionTo;
        private DateTime? m_dtDischargeDateTime;
        private string m_strDeptDischargeFrom;
        private char?  m_chDischargeDisposition;
        private string m_strDoctorInCharge;      
        private string m_strChargeType;
        private DateTime? m_dtCatalogDate;
        private string m_strAlergyDrugs;
        /// <summary>
        /// From here the visit counters and day totals are plain nullable ints with no range check.
        /// A negative value or null passes through unchanged, so code that adds them must handle
        /// null. For example, 3 ICU days plus a null CCU total gives null under C# lifted addition,
        /// not 3.
        /// </summary>
        private int?   m_nEmerTreatTimes;
        private int?   m_nEscEmerTimes;
        private int?   m_nSeriousCondDays;
        private int?   m_nCriticalCondDays;
        private int?   m_nICUDays;
        private int?   m_nCCUDays;
        private int?   m_nSpecLevelNursDays;
        /// <summary>
        /// Nursing-day totals are kept per level, with m_nThirdLevelNursDays declared further down.
        /// No total across the levels is stored or computed.
        /// </summary>
        private int?   m_nFirstLevelNursDays;
        private int?   m_nSecondLevelNursDays;
        private int?   m_nInfusionReactTime;
        private int?   m_nDecubitalUlcerTimes;
        private string m_strMrValue;
        private string m_strMrQuality;
        /// <summary>
        /// Indicators in this class are ints rather than bools, so any integer is accepted;
        /// m_bBloodTypeRH is the only bool? field.
        /// </summary>
        private int?   m_nAutopsyIndicator;
        private string m_strBloodType;
        private int?   m_nBloodTranTimes;
        /// <summary>
        /// The volume is a bare integer with no unit stored beside it.
        /// </summary>
        private int?   m_nBloodTranVol;
        private int?   m_nBloodtranReactTimes;

        /// <summary>
        /// Staff fields hold plain strings. This class does not link them to any staff record or
        /// check them against each other.
        /// </summary>
        private string               m_strDirector;
        private string               m_strAttendingDoctor;
        private string               m_strCataloger;
        private IHDEnumPatVisitFollowIndicator? m_eFollowIndicator;
        /// <summary>
        /// The interval number only has meaning together with m_strFollowintervalUnits. Each is set
        /// on its own, so one can be present while the other is null.
        /// </summary>
        private int?                 m_nFollowinterval;
        private string               m_strFollowintervalUnits;
        /// <summary>
        /// Marital status appears here and again as m_strMaritalStatusCode below; the class treats
        /// them as two unrelated fields.
        /// </summary>
        private string               m_strMaritalStatus;
        private string               m_strIdentity;
        private string               m_strConsultingDoctor;
        /// <summary>
        /// Three-state flag: true, false, or null when not supplied.
        /// </summary>
        private bool?                m_bBloodTypeRH;
        /// <summary>
        /// Cost and payment totals are stored as given, not summed from any other field here. Null
        /// means no total was supplied.
        /// </summary>
        private double?              m_dTotalCosts;
        /// <summary>
        /// The occupation text sits beside m_strOccuPationName, and the two are kept separately.
        /// </summary>
        private string               m_strOccupation;
        private string               m_strServiceAgency;
        private DateTime?            m_dtConsultDate;
        private IHDEnumPatAdmCondition? m_ePatAdmCondition;
        private double?              m_dTotalPayments;
        /// <summary>
        /// Enum twin of m_strPatientClass; no conversion between them happens in this class.
        /// </summary>
        private IHDEnumPatientClass? m_ePatientClass;                       

        private string       m_strAdmissionClause;
        private string       m_strDeptAdmissionToName;
        private string       m_strDeptDischargeFromName;
        private string       m_strSex;
        /// <summary>
        /// Both birth date and age are stored. nAge is not computed from dtDateOfBirth, so setting
        /// a birth date leaves the age at whatever it was, which is null by default.
        /// </summary>
        private DateTime?    m_dtDateOfBirth;
        private int?         m_nAge;
        /// <summary>
        /// Height and weight carry no unit and are not range-checked.
        /// </summary>
        private double?      m_dBodyHeight;
        private double?      m_dBodyWeight;
        private string       m_strInpNo;
        private string       m_strMaritalStatusCode;
        private string       m_strInsuranceNo;
        private string       m_strTopUnitName;
        private string       m_strArmedServicesName;
        /// <summary>
        /// The indicator enum and m_strServiceSystemName are independent; either may be null while
        /// the other is set.
        /// </summary>
        private IHDEnumServiceSystemIndicator?     m_eServiceSystemIndicator;
        private string       m_strServiceSystemName;
        private IHDEnumWorkStatus?                 m_eWorkStatus;
        private string       m_strDutyName;
        private string       m_strOccuPationName;
        private string       m_strMailingAddress;
        private string       m_strZipCode;
        private string       m_strNextOfKin;
        private string       m_strRelationShip;
        private string       m_strNextOfKinAddress;
        private string       m_strNextOfKinZipCode;
        private string       m_strNextOfKinPhone;
        private string       m_strMedicalPayWay;

        /// <summary>
        /// These test indicators are int? like the other indicators, so their meaning lies entirely
        /// in the integer values supplied.
        /// </summary>
        private int?   m_nHbsAgIndicator;
        private int?   m_nHCVAbIndicator;
        private int?   m_nHIVAbIndicator;
        /// <summary>
        /// These doctor and quality-control staff fields are separate strings with the same lack of
        /// cross-checks as the staff fields above.
        /// </summary>
        private string m_strChiefDoctor;
        private string m_strAdvancedStudiesDoctor;
        private string m_strPracticeDoctorOfGraduate;
        private string m_strPracticeDoctor;
        private string m_strDoctorOfControlQuality;
        private string m_strNurseOfControlQuality;
        private DateTime? m_dtDateOfControlQuality;
        private int?      m_nFirstCaseIndicator;
        private int?      m_nThirdLevelNursDays;
        private string    m_strAdmittedBy;
        private int?      m_nTrainingInjuryIndicator;

        #endregion

        #region Attribute

        /// <summary>
        /// No DataMember here sets Name or Order. Each member is serialized under its property
        /// name, ordered alphabetically after any members of IHDBaseInfo. Renaming or recasing a
        /// property changes the serialized form.
        /// </summary>
        [DataMember]
        public string strHospitalID
        {
            get { return this.m_strHospitalID; }
            set { this.m_strHospitalID = value; }
        }
        [DataMember]
        public string strHospitalName
        {
            get { return this.m_strHospitalName; }
            set { this.m_strHospitalName = value; }
        }
        [DataMember]
        public string strPatientClass
        {
            get { return this.m_strPatientClass; }
            set { this.m_strPatientClass = value; }
        }
        [DataMember]
        public string strPatCondition
        {
            get { return this.m_strPatCondition; }
            set { this.m_strPatCondition = value; }
        }
        [DataMember]
        public string strDischargeDisposition
        {
            get { return this.m_strDischargeDisposition; }
            set { this.m_strDischargeDisposition = value; }
        }
        [DataMember]
        public string strName
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }

        [DataMember]
        public string strPatientID
        {
            get { return this.m_strPatientID; }
            set { this.m_strPatientID = value; }
        }

        /// <summary>
        /// Returns the stored value as is, null included, so callers comparing visits must handle a
        /// null visit number.
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get { return this.m_nVisitID; }
            set { this.m_nVisitID = value; }
        }

        [DataMember]
        public DateTime? dtAdmissionDateTime
        {
            get { return this.m_dtAdmissionDateTime; }
            set { this.m_dtAdmissionDateTime = value; }
        }
        [DataMember]
        public string strDeptAdmissionTo
        {
            get { return this.m_strDeptAdmissionTo; }
            set { this.m_strDeptAdmissionTo = value; }
        }
        /// <summary>
        /// A null discharge time is returned as null and never replaced by a default date.
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeDateTime
        {
            get { return this.m_dtDischargeDateTime; }
            set { this.m_dtDischargeDateTime = value; }
        }
        [DataMember]
        public string strDeptDischargeFrom
        {
            get { return this.m_strDeptDischargeFrom; }
            set { this.m_strDeptDischargeFrom = value; }
        }
        /// <summary>
        /// Unlike strDischargeDisposition, this holds a single character. The data contract
        /// serializer writes a char as its numeric code, not as text.
        /// </summary>
        [DataMember]
        public char? chDischargeDisposition
        {
            get { return this.m_chDischargeDisposition; }
            set { this.m_chDischargeDisposition = value; }
        }
        [DataMember]
        public string strDoctorInCharge
        {
            get { return this.m_strDoctorInCharge; }
            set { this.m_strDoctorInCharge = value; }
        }
        [DataMember]
        public string strChargeType
        {
            get { return this.m_strChargeType; }
            set { this.m_strChargeType = value; }
        }
        /// <summary>
        /// The catalog date is independent of the admission and discharge times and is not checked
        /// against them.
        /// </summary>
        [DataMember]
        public DateTime? dtCatalogDate
        {
            get { return this.m_dtCatalogDate; }
            set { this.m_dtCatalogDate = value; }
        }
        [DataMember]
        public string strAlergyDrugs
        {
            get { return this.m_strAlergyDrugs; }
            set { this.m_strAlergyDrugs = value; }
        }
        [DataMember]
        public int? nEmerTreatTimes
        {
            get { return this.m_nEmerTreatTimes; }
            set { this.m_nEmerTreatTimes = value; }
        }
        [DataMember]
        public int? nEscEmerTimes
        {
            get { return this.m_nEscEmerTimes; }
            set { this.m_nEscEmerTimes = value; }
        }
        /// <summary>
        /// Day counters such as this one are not checked against the visit's admission and
        /// discharge dates, so they can exceed the length of stay.
        /// </summary>
        [DataMember]
        public int? nSeriousCondDays
        {
            get { return this.m_nSeriousCondDays; }
            set { this.m_nSeriousCondDays = value; }
        }
        [DataMember]
        public int? nCriticalCondDays
        {
            get { return this.m_nCriticalCondDays; }
            set { this.m_nCriticalCondDays = value; }
        }
        [DataMember]
        public int? nICUDays
        {
            get { return this.m_nICUDays; }
            set { this.m_nICUDays = value; }
        }
        [DataMember]
        public int? nCCUDays
        {
            get { return this.m_nCCUDays; }
            set { this.m_nCCUDays = value; }
        }
        [DataMember]
        public int? nSpecLevelNursDays
        {
            get { return this.m_nSpecLevelNursDays; }
            set { this.m_nSpecLevelNursDays = value; }
        }
        [DataMember]
        public int? nFirstLevelNursDays
        {
            get { return this.m_nFirstLevelNursDays; }
            set { this.m_nFirstLevelNursDays = value; }
        }
        [DataMember]
        public int? nSecondLevelNursDays
        {
            get { return this.m_nSecondLevelNursDays; }
            set { this.m_nSecondLevelNursDays = value; }
        }
        [DataMember]
        public int? nInfusionReactTime
        {
            get { return this.m_nInfusionReactTime; }
            set { this.m_nInfusionReactTime = value; }
        }
        [DataMember]
        public int? nDecubitalUlcerTimes
        {
            get { return this.m_nDecubitalUlcerTimes; }
            set { this.m_nDecubitalUlcerTimes = value; }
        }
        [DataMember]
        public string strMrValue
        {
            get { return this.m_strMrValue; }
            set { this.m_strMrValue = value; }
        }
        [DataMember]
        public string strMrQuality
        {
            get { return this.m_strMrQuality; }
            set { this.m_strMrQuality = value; }
        }
        [DataMember]
        public int? nAutopsyIndicator
        {
            get { return this.m_nAutopsyIndicator; }
            set { this.m_nAutopsyIndicator = value; }
        }
        /// <summary>
        /// Blood type is text, while the RH factor lives separately in bBloodTypeRH; the two can be
        /// set independently.
        /// </summary>
        [DataMember]
        public string strBloodType
        {
            get { return this.m_strBloodType; }
            set { this.m_strBloodType = value; }
        }
        [DataMember]
        public int? nBloodTranTimes
        {
            get { return this.m_nBloodTranTimes; }
            set { this.m_nBloodTranTimes = value; }
        }
        [DataMember]
        public int? nBloodTranVol
        {
            get { return this.m_nBloodTranVol; }
            set { this.m_nBloodTranVol = value; }
        }
        /// <summary>
        /// The lower-case t is part of the serialized member name, so the spelling must stay as it
        /// is to match existing data.
        /// </summary>
        [DataMember]
        public int? nBloodtranReactTimes 
        {
            get { return this.m_nBloodtranReactTimes; }
            set { this.m_nBloodtranReactTimes = value; }
        }

        [DataMember]
        public string strDirector
        {
            get { return this.m_strDirector; }
            set { this.m_strDirector = value; }
        }
        [DataMember]
        public string strAttendingDoctor
        {
            get { return this.m_strAttendingDoctor; }
            set { this.m_strAttendingDoctor = value; }
        }
        [DataMember]
        public string strCataloger
        {
            get { return this.m_strCataloger; }
            set { this.m_strCataloger = value; }
        }
        [DataMember]
        public IHDEnumPatVisitFollowIndicator? eFollowIndicator
        {
            get { return this.m_eFollowIndicator; }
            set { this.m_eFollowIndicator = value; }
        }
        /// <summary>
        /// Same rule as nBloodtranReactTimes: the lower-case i is part of the serialized name.
        /// </summary>
        [DataMember]
        public int? nFollowinterval 
        {
            get { return this.m_nFollowinterval; }
            set { this.m_nFollowinterval = value; }
        }
        [DataMember]
        public string strFollowintervalUnits
        {
            get { return this.m_strFollowintervalUnits; }
            set { this.m_strFollowintervalUnits = value; }
        }
        [DataMember]
        public string strMaritalStatus
        {
            get { return this.m_strMaritalStatus; }
            set { this.m_strMaritalStatus = value; }
        }
        [DataMember]
        public string strIdentity
        {
            get { return this.m_strIdentity; }
            set { this.m_strIdentity = value; }
        }
        [DataMember]
        public string strConsultingDoctor
        {
            get { return this.m_strConsultingDoctor; }
            set { this.m_strConsultingDoctor = value; }
        }
        /// <summary>
        /// Reading .Value on this property throws when no RH value was supplied, so check HasValue
        /// first.
        /// </summary>
        [DataMember]
        public bool? bBloodTypeRH
        {
            get { return this.m_bBloodTypeRH; }
            set { this.m_bBloodTypeRH = value; }
        }
        /// <summary>
        /// Stored as a double and returned unchanged, with no rounding applied here.
        /// </summary>
        [DataMember]
        public double? dTotalCosts
        {
            get { return this.m_dTotalCosts; }
            set { this.m_dTotalCosts = value; }
        }
        [DataMember]
        public string strOccupation
        {
            get { return this.m_strOccupation; }
            set { this.m_strOccupation = value; }
        }
        [DataMember]
        public string strServiceAgency
        {
            get { return this.m_strServiceAgency; }
            set { this.m_strServiceAgency = value; }
        }
        [DataMember]
        public DateTime? dtConsultDate
        {
            get { return this.m_dtConsultDate; }
            set { this.m_dtConsultDate = value; }
        }
        [DataMember]
        public IHDEnumPatAdmCondition? ePatAdmCondition
        {
            get { return this.m_ePatAdmCondition; }
            set { this.m_ePatAdmCondition = value; }
        }

        /// <summary>
        /// Like dTotalCosts, this is returned as stored. The class neither compares payments with
        /// costs nor computes a balance.
        /// </summary>
        [DataMember]
        public double? dTotalPayments
        {
            get { return this.m_dTotalPayments; }
            set { this.m_dTotalPayments = value; }
        }
        /// <summary>
        /// ePatientClass and strPatientClass serialize as two separate members, so a reader may
        /// find either, both or neither filled.
        /// </summary>
        [DataMember]
        public IHDEnumPatientClass? ePatientClass
        {
            get { return this.m_ePatientClass; }
            set { this.m_ePatientClass = value; }
        }
        [DataMember]
        public string strAdmissionClause
        {
            get { return this.m_strAdmissionClause; }
            set { this.m_strAdmissionClause = value; }
        }
        [DataMember]
        public string strDeptAdmissionToName
        {
            get { return this.m_strDeptAdmissionToName; }
            set { this.m_strDeptAdmissionToName = value; }
        }
        [DataMember]
        public string strDeptDischargeFromName
        {
            get { return this.m_strDeptDischargeFromName; }
            set { this.m_strDeptDischargeFromName = value; }
        }
        [DataMember]
        public string strSex
        {
            get { return this.m_strSex; }
            set { this.m_strSex = value; }
        }
        [DataMember]
        public DateTime? dtDateOfBirth
        {
            get { return this.m_dtDateOfBirth; }
            set { this.m_dtDateOfBirth = value; }
        }
        /// <summary>
        /// Returns the stored age only; it is never derived here from dtDateOfBirth or the
        /// admission date.
        /// </summary>
        [DataMember]
        public int? nAge
        {
            get { return this.m_nAge; }
            set { this.m_nAge = value; }
        }
        [DataMember]
        public double? dBodyHeight
        {
            get { return this.m_dBodyHeight; }
            set { this.m_dBodyHeight = value; }
        }
        [DataMember]
        public double? dBodyWeight
        {
            get { return this.m_dBodyWeight; }
            set { this.m_dBodyWeight = value; }
        }
        [DataMember]
        public string strInpNo
        {
            get { return this.m_strInpNo; }
            set { this.m_strInpNo = value; }
        }
        /// <summary>
        /// Code companion to strMaritalStatus; each keeps its own value.
        /// </summary>
        [DataMember]
        public string strMaritalStatusCode
        {
            get { return this.m_strMaritalStatusCode; }
            set { this.m_strMaritalStatusCode = value; }
        }
        [DataMember]
        public string strInsuranceNo
        {
            get { return this.m_strInsuranceNo; }
            set { this.m_strInsuranceNo = value; }
        }
        [DataMember]
        public string strTopUnitName
        {
            get { return this.m_strTopUnitName; }
            set { this.m_strTopUnitName = value; }
        }
        [DataMember]
        public string strArmedServicesName
        {
            get { return this.m_strArmedServicesName; }
            set { this.m_strArmedServicesName = value; }
        }

        /// <summary>
        /// The setter takes any value of the enum type, including an integer cast that matches no
        /// named value.
        /// </summary>
        [DataMember]
        public IHDEnumServiceSystemIndicator? eServiceSystemIndicator
        {
            get { return this.m_eServiceSystemIndicator; }
            set { this.m_eServiceSystemIndicator = value; }
        }
        [DataMember]
        public string strServiceSystemName
        {
            get { return this.m_strServiceSystemName; }
            set { this.m_strServiceSystemName = value; }
        }
        [DataMember]
        public IHDEnumWorkStatus? eWorkStatus
        {
            get { return this.m_eWorkStatus; }
            set { this.m_eWorkStatus = value; }
        }
        [DataMember]
        public string strDutyName
        {
            get { return this.m_strDutyName; }
            set { this.m_strDutyName = value; }
        }
        /// <summary>
        /// The capital P is part of the serialized member name and differs from strOccupation, so
        /// the two serialize as separate members.
        /// </summary>
        [DataMember]
        public string strOccuPationName
        {
            get { return this.m_strOccuPationName; }
            set { this.m_strOccuPationName = value; }
        }
        [DataMember]
        public string strMailingAddress
        {
            get { return this.m_strMailingAddress; }
            set { this.m_strMailingAddress = value; }
        }
        [DataMember]
        public string strZipCode
        {
            get { return this.m_strZipCode; }
            set { this.m_strZipCode = value; }
        }
        [DataMember]
        public string strNextOfKin
        {
            get { return this.m_strNextOfKin; }
            set { this.m_strNextOfKin = value; }
        }
        [DataMember]
        public string strRelationShip
        {
            get { return this.m_strRelationShip; }
            set { this.m_strRelationShip = value; }
        }
        [DataMember]
        public string strNextOfKinAddress
        {
            get { return this.m_strNextOfKinAddress; }
            set { this.m_strNextOfKinAddress = value; }
        }
        [DataMember]
        public string strNextOfKinZipCode
        {
            get { return this.m_strNextOfKinZipCode; }
            set { this.m_strNextOfKinZipCode = value; }
        }
        [DataMember]
        public string strNextOfKinPhone
        {
            get { return this.m_strNextOfKinPhone; }
            set { this.m_strNextOfKinPhone = value; }
        }
        [DataMember]
        public string strMedicalPayWay
        {
            get { return this.m_strMedicalPayWay; }
            set { this.m_strMedicalPayWay = value; }
        }
        [DataMember]
        public int? nHbsAgIndicator
        {
            get { return this.m_nHbsAgIndicator; }
            set { this.m_nHbsAgIndicator = value; }
        }

        [DataMember]
        public int? nHCVAbIndicator 
        {
            get { return this.m_nHCVAbIndicator; }
            set { this.m_nHCVAbIndicator = value; }
        }
        /// <summary>
        /// The space in int ? changes nothing; this is the same int? as the neighbouring
        /// indicators.
        /// </summary>
        [DataMember]
        public int ? nHIVAbIndicator
        {
            get { return this.m_nHIVAbIndicator; }
            set { this.m_nHIVAbIndicator = value; }
        }
        [DataMember]
        public string strChiefDoctor
        {
            get { return this.m_strChiefDoctor; }
            set { this.m_strChiefDoctor = value; }
        }
        [DataMember]
        public string strAdvancedStudiesDoctor
        {
            get { return this.m_strAdvancedStudiesDoctor; }
            set { this.m_strAdvancedStudiesDoctor = value; }
        }
        [DataMember]
        public string strPracticeDoctorOfGraduate
        {
            get { return this.m_strPracticeDoctorOfGraduate; }
            set { this.m_strPracticeDoctorOfGraduate = value; }
        }
        [DataMember]
        public string strPracticeDoctor
        {
            get { return this.m_strPracticeDoctor; }
            set { this.m_strPracticeDoctor = value; }
        }
        [DataMember]
        public string strDoctorOfControlQuality
        {
            get { return this.m_strDoctorOfControlQuality; }
            set { this.m_strDoctorOfControlQuality = value; }
        }
        [DataMember]
        public string strNurseOfControlQuality
        {
            get { return this.m_strNurseOfControlQuality; }
            set { this.m_strNurseOfControlQuality = value; }
        }
        /// <summary>
        /// The quality-control date stays null until set; nothing here ties it to dtCatalogDate or
        /// the discharge time.
        /// </summary>
        [DataMember]
        public DateTime? dtDateOfControlQuality
        {
            get { return this.m_dtDateOfControlQuality; }
            set { this.m_dtDateOfControlQuality = value; }
        }
        [DataMember]
        public int? nFirstCaseIndicator
        {
            get { return this.m_nFirstCaseIndicator; }
            set { this.m_nFirstCaseIndicator = value; }
        }
        [DataMember]
        public int? nThirdLevelNursDays
        {
            get { return this.m_nThirdLevelNursDays; }
            set { this.m_nThirdLevelNursDays = value; }
        }
        [DataMember]
        public string strAdmittedBy
        {
            get { return this.m_strAdmittedBy; }
            set { this.m_strAdmittedBy = value; }
        }
        /// <summary>
        /// This member comes last only in source order. The serializer sorts by name, so its
        /// position here does not affect the output.
        /// </summary>
        [DataMember]
        public int? nTrainingInjuryIndicator
        {
            get { return this.m_nTrainingInjuryIndicator; }
            set { this.m_nTrainingInjuryIndicator = value; }
        }
        #endregion

    }

}

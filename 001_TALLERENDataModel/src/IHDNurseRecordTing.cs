/*
 * Declares serializable data classes for nurse record templates, patient operation summaries and
 * requests, clinic visits, department drug cost figures, a query object and one more entity, plus
 * an empty collection class for every type except the query. Each class keeps private backing
 * fields and exposes them through get/set properties marked DataMember, so DataContractSerializer
 * reads and writes the property names, never the fields. No property validates, converts or
 * derives anything: each setter stores its value as given and each getter returns it.
 * IHDPatAndOperationInfo is the only class that nests others. Most entity classes derive from
 * IHDBaseInfo, but IHDNurseRecordTemplate and IHDZFBLAndConstrainQry do not.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TALLEREN.DataModel
{
	#region IHDNurseRecordTemplate
	/// <summary>
	/// IHDNurseRecordTemplate
	/// </summary>
	[DataContract]
    public class IHDNurseRecordTemplate
	{
		#region define Variable
		/// <summary>
		/// new long?() produces a null nullable, so HasValue is false until a caller sets a value.
		/// Every other new T?() initializer in this file likewise starts its field at null, the
		/// same as leaving it uninitialized. DataContractSerializer does not run field initializers
		/// when it builds an object during deserialization. A member missing from the payload
		/// therefore stays at its default, which for these fields is null as well.
		/// </summary>
		private long? m_lSeiralNo = new long?();
		private string m_strTemplateName;
		private string m_strTemplateValue;
		private string m_strCreateDept;
		private string m_strCreateUser;
		private DateTime? m_dtCreateTime = new DateTime?();
		/// <summary>
		/// Any int, including zero or a negative number, is stored as given. No range is enforced
		/// on this level value in this class.
		/// </summary>
		private int? m_nShareLever = new int?();
		private string m_strModifyUser;
		private DateTime? m_dtModifyTime = new DateTime?();
		#endregion
		#region Entity Attribute
		/// <summary>
		/// DataMember has no Name, Order or IsRequired set. The element is named after the
		/// property, so renaming a property changes the serialized form that peers expect. Members
		/// are ordered alphabetically within the class, and a missing element on read is not an
		/// error. A null value is still written, as an element marked nil, because EmitDefaultValue
		/// keeps its default of true.
		/// </summary>
		[DataMember]
		public long? lSeiralNo
		{
			get{ return this.m_lSeiralNo; }
			set { this.m_lSeiralNo = value; }
		}
		[DataMember]
		public string strTemplateName
		{
			get{ return this.m_strTemplateName; }
			set { this.m_strTemplateName = value; }
		}
		[DataMember]
		public string strTemplateValue
		{
			get{ return this.m_strTemplateValue; }
			set { this.m_strTemplateValue = value; }
		}
		[DataMember]
		public string strCreateDept
		{
			get{ return this.m_strCreateDept; }
			set { this.m_strCreateDept = value; }
		}
		[DataMember]
		public string strCreateUser
		{
			get{ return this.m_strCreateUser; }
			set { this.m_strCreateUser = value; }
		}
		[DataMember]
		public DateTime? dtCreateTime
		{
			get{ return this.m_dtCreateTime; }
			set { this.m_dtCreateTime = value; }
		}
		[DataMember]
		public int? nShareLever
		{
			get{ return this.m_nShareLever; }
			set { this.m_nShareLever = value; }
		}
		[DataMember]
		public string strModifyUser
		{
			get{ return this.m_strModifyUser; }
			set { this.m_strModifyUser = value; }
		}
		[DataMember]
		public DateTime? dtModifyTime
		{
			get{ return this.m_dtModifyTime; }
			set { this.m_dtModifyTime = value; }
		}
		#endregion
	}
	#endregion 
	#region IHDNurseRecordTemplateList
    /// <summary>
    /// CollectionDataContract makes the serializer treat this type as a collection of its element
    /// type rather than as an object with members. This requires the base type to be a collection.
    /// The class adds no members, so its behaviour comes entirely from
    /// IHDList&lt;IHDNurseRecordTemplate&gt;.
    /// </summary>
    [CollectionDataContract]
	public class IHDNurseRecordTemplateList : IHDList<IHDNurseRecordTemplate>
	{
	}
    #endregion 
    #region IHDPatOperationInfoSummary
    /// <summary>
    /// Holds one operation record for a patient visit. The patient is identified by strPatientID
    /// and nVisitID, and the operation by nOperationID and nOperationNo. Surgical staff, wound
    /// grade, anaesthesia method and start date are carried as plain values that are not checked
    /// against each other.
    /// </summary>
    [DataContract]
    public class IHDPatOperationInfoSummary : IHDBaseInfo
    {
        #region define Variable
        private string m_strPatientID;
        private int? m_nVisitID = new int?();
        /// <summary>
        /// nOperationID and nOperationNo are separate nullable ints. Setting one never fills the
        /// other, so a caller that needs both must set both.
        /// </summary>
        private int? m_nOperationID = new int?();
        private int? m_nOperationNo = new int?();
        private string m_strOperation;
        private string m_strOperationCode;
        private string m_strOperationScale;
        private string m_strWoundGrade;
        /// <summary>
        /// The surgeon and both assistants are free strings. Nothing here checks that they differ
        /// or that any is present.
        /// </summary>
        private string m_strSurgeon;
        private string m_strFirstAssistant;
        private string m_strSecondAssistant;
        private string m_strAnesthesiaDoctor;
        private string m_strAnaesthesiaMethod;
        /// <summary>
        /// Null means no start date was supplied. The value keeps whatever DateTime the caller
        /// sets, with no conversion of time zone or kind.
        /// </summary>
        private DateTime? m_dtOperationStartDate = new DateTime?();
        #endregion
        #region Entity Attribute
        /// <summary>
        /// 患者ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return this.m_strPatientID; }
            set { this.m_strPatientID = value; }
        }
        /// <summary>
        /// 就诊序号
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get { return this.m_nVisitID; }
            set { this.m_nVisitID = value; }
        }
        [DataMember]
        public int? nOperationID
        {
            get { return this.m_nOperationID; }
            set { this.m_nOperationID = value; }
        }
        [DataMember]
        public int? nOperationNo
        {
            get { return this.m_nOperationNo; }
            set { this.m_nOperationNo = value; }
        }
        /// <summary>
        /// 手术名称
        /// </summary>
        [DataMember]
        public string strOperation
        {
            get { return this.m_strOperation; }
            set { this.m_strOperation = value; }
        }
        [DataMember]
        public string strOperationCode
        {
            get { return this.m_strOperationCode; }
            set { this.m_strOperationCode = value; }
        }
        [DataMember]
        public string strOperationScale
        {
            get { return this.m_strOperationScale; }
            set { this.m_strOperationScale = value; }
        }
        /// <summary>
        /// 手术切口等级
        /// </summary>
        [DataMember]
        public string strWoundGrade
        {
            get { return this.m_strWoundGrade; }
            set { this.m_strWoundGrade = value; }
        }
        [DataMember]
        public string strSurgeon
        {
            get { return this.m_strSurgeon; }
            set { this.m_strSurgeon = value; }
        }
        [DataMember]
        public string strFirstAssistant
        {
            get { return this.m_strFirstAssistant; }
            set { this.m_strFirstAssistant = value; }
        }
        [DataMember]
        public string strSecondAssistant
        {
            get { return this.m_strSecondAssistant; }
            set { this.m_strSecondAssistant = value; }
        }
        [DataMember]
        public string strAnesthesiaDoctor
        {
            get { return this.m_strAnesthesiaDoctor; }
            set { this.m_strAnesthesiaDoctor = value; }
        }
        /// <summary>
        /// 麻醉方式
        /// </summary>
        [DataMember]
        public string strAnaesthesiaMethod
        {
            get { return this.m_strAnaesthesiaMethod; }
            set { this.m_strAnaesthesiaMethod = value; }
        }
        [DataMember]
        public DateTime? dtOperationStartDate
        {
            get { return this.m_dtOperationStartDate; }
            set { this.m_dtOperationStartDate = value; }
        }
        #endregion
    }
    #endregion 
    #region IHDPatOperationInfoSummaryList
    /// <summary>
    /// Collection contract for IHDPatOperationInfoSummary. It has no members of its own, so
    /// everything comes from IHDList&lt;IHDPatOperationInfoSummary&gt;.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatOperationInfoSummaryList : IHDList<IHDPatOperationInfoSummary>
    {
    }
    #endregion 
    #region IHDPatOperApply
    /// <summary>
    /// Carries the patient details that accompany an operation request: identity, bed, diagnosis,
    /// demographics, charge type, total cost, admission number and ward. It holds no operation
    /// fields itself.
    /// </summary>
    [DataContract]
    public class IHDPatOperApply : IHDBaseInfo
    {
        #region define Variable
        private string m_strPatientID;
        private int? m_nVisitID = new int?();
        /// <summary>
        /// The bed is held as a nullable int here, so a non-numeric bed label cannot be stored in
        /// this field.
        /// </summary>
        private int? m_nBedNO = new int?();
        private string m_strDiagnosis;
        private string m_strName;
        private string m_strSex;
        /// <summary>
        /// Only the birth date is held, and no age is computed from it in this class.
        /// </summary>
        private DateTime? m_dtDateOfBirth = new DateTime?();
        private string m_strChargeType;
        /// <summary>
        /// The total cost is a double?, so an amount such as 0.1 is stored in binary floating
        /// point, not as an exact decimal. Nothing here rounds or sums it, and null means no cost
        /// was supplied.
        /// </summary>
        private double? m_dTotalCost = new double?();
        private string m_strInpNO;
        private string m_strWardCode;

        #endregion
        #region Entity Attribute
        /// <summary>
        /// 患者ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return this.m_strPatientID; }
            set { this.m_strPatientID = value; }
        }
        /// <summary>
        /// 就诊序号
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get { return this.m_nVisitID; }
            set { this.m_nVisitID = value; }
        }
        /// <summary>
        /// 病人床位
        /// </summary>
        [DataMember]
        public int? nBedNO
        {
            get { return this.m_nBedNO; }
            set { this.m_nBedNO = value; }
        }
        [DataMember]
        public string strDiagnosis
        {
            get { return this.m_strDiagnosis; }
            set { this.m_strDiagnosis = value; }
        }
        /// <summary>
        /// 病人姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }
        /// <summary>
        /// 病人性别
        /// </summary>
        [DataMember]
        public string strSex
        {
            get { return this.m_strSex; }
            set { this.m_strSex = value; }
        }
        /// <summary>
        /// 病人出生日期
        /// </summary>
        [DataMember]
        public DateTime? dtDateOfBirth
        {
            get { return this.m_dtDateOfBirth; }
            set { this.m_dtDateOfBirth = value; }
        }
        /// <summary>
        /// 病人医疗类型
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            get { return this.m_strChargeType; }
            set { this.m_strChargeType = value; }
        }
        /// <summary>
        /// 病人总费用
        /// </summary>
        [DataMember]
        public double? dTotalCost
        {
            get { return this.m_dTotalCost; }
            set { this.m_dTotalCost = value; }
        }
        /// <summary>
        /// 住院流水号
        /// </summary>
        [DataMember]
        public string strInpNO
        {
            get { return this.m_strInpNO; }
            set { this.m_strInpNO = value; }
        }
        /// <summary>
        /// 病区代码
        /// </summary>
        [DataMember]
        public string strWardCode
        {
            get { return this.m_strWardCode; }
            set { this.m_strWardCode = value; }
        }

        #endregion
    }
    #endregion 
    #region IHDPatOperApplyList
    /// <summary>
    /// Collection contract for IHDPatOperApply, with no added members.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatOperApplyList : IHDList<IHDPatOperApply>
    {
    }
    #endregion 
    #region IHDFZOperationApplyList
    /// <summary>
    /// This list is declared before its element type. C# does not depend on declaration order
    /// within a namespace, so the two regions can be moved freely.
    /// </summary>
    [CollectionDataContract]
    public class IHDFZOperationApplyList : IHDList<IHDFZOperationApply>
    {
    }
    #endregion 
    #region IHDFZOperationApply
    /// <summary>
    /// Full operation request record. It combines the schedule (ID, date, room, operating
    /// department), up to four assistants plus the surgeon, anaesthesia method, notes, who entered
    /// the request and when, and a copy of patient details such as bed, name, sex, age and
    /// diagnosis. These patient details are held independently of any IHDPatOperApply or
    /// IHDInPatBasicInfo instance.
    /// </summary>
    [DataContract]
    public class IHDFZOperationApply : IHDBaseInfo
    {
        #region define Variable
        private string m_strPatientID;
        /// <summary>
        /// strXH is a string and nVisitID an int?. The class never converts between them, so each
        /// must be set on its own.
        /// </summary>
        private string m_strXH;
        private int? m_nVisitID = new int?();
        /// <summary>
        /// The schedule identifier is independent of nOperationNo. Neither is assigned or checked
        /// by this class.
        /// </summary>
        private int? m_nScheduleID = new int?();
        private string m_strDeptStayed;
        private DateTime? m_dtScheduleDateTime = new DateTime?();
        private string m_strOperatingRoom;
        /// <summary>
        /// Room and department each have a code field and a separate name field. Setting the code
        /// does not look up the name, so both need to be filled if both are read.
        /// </summary>
        private string m_strOperatingRoomName;
        private int? m_nOperationNo = new int?();
        private string m_strOperationScale;
        private string m_strOperatingDept;
        private string m_strOperatingDeptName;
        private string m_strSurgeon;
        private string m_strFirstAssistant;
        private string m_strSecondAssistant;
        /// <summary>
        /// The third and fourth assistant slots are plain strings like the first two. An unused
        /// slot simply stays null.
        /// </summary>
        private string m_strThirdAssistant;
        private string m_strFourthAssistant;
        private string m_strAnesthesiaMethod;
        private string m_strNotesOnOperation;
        /// <summary>
        /// The request time and dtScheduleDateTime are separate values, and nothing enforces that
        /// one comes before the other.
        /// </summary>
        private DateTime? m_dtReqDateTime = new DateTime?();
        private string m_strEnteredBy;
        /// <summary>
        /// Spelled nBedNo here but nBedNO in IHDPatOperApply. The serialized element names follow
        /// the property names, so the two classes produce different element names for the bed.
        /// </summary>
        private int? m_nBedNo = new int?();
        private string m_strName;
        private string m_strSex;
        private string m_strInfectStation;
        /// <summary>
        /// No birth date is kept in this class, so the age is whatever the caller sets and is never
        /// recomputed.
        /// </summary>
        private int? m_nAge = new int?();
        private string m_strDoctorInCharge;
        private string m_strDiagnosis;
        private string m_strOperation;

        #endregion
        #region Entity Attribute
        /// <summary>
        /// 患者ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return this.m_strPatientID; }
            set { this.m_strPatientID = value; }
        }
        /// <summary>
        /// 本次就诊ID
        /// </summary>
        [DataMember]
        public string strXH
        {
            get { return this.m_strXH; }
            set { this.m_strXH = value; }
        }
        /// <summary>
        /// 第几次入院
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get { return this.m_nVisitID; }
            set { this.m_nVisitID = value; }
        }
        [DataMember]
        public int? nScheduleID
        {
            get { return this.m_nScheduleID; }
            set { this.m_nScheduleID = value; }
        }
        [DataMember]
        public string strDeptStayed
        {
            get { return this.m_strDeptStayed; }
            set { this.m_strDeptStayed = value; }
        }
        [DataMember]
        public DateTime? dtScheduleDateTime
        {
            get { return this.m_dtScheduleDateTime; }
            set { this.m_dtScheduleDateTime = value; }
        }
        [DataMember]
        public string strOperatingRoom
        {
            get { return this.m_strOperatingRoom; }
            set { this.m_strOperatingRoom = value; }
        }
        [DataMember]
        public string strOperatingRoomName
        {
            get { return this.m_strOperatingRoomName; }
            set { this.m_strOperatingRoomName = value; }
        }
        [DataMember]
        public int? nOperationNo
        {
            get { return this.m_nOperationNo; }
            set { this.m_nOperationNo = value; }
        }
        [DataMember]
        public string strOperationScale
        {
            get { return this.m_strOperationScale; }
            set { this.m_strOperationScale = value; }
        }
        [DataMember]
        public string strOperatingDept
        {
            get { return this.m_strOperatingDept; }
            set { this.m_strOperatingDept = value; }
        }
        [DataMember]
        public string strOperatingDeptName
        {
            get { return this.m_strOperatingDeptName; }
            set { this.m_strOperatingDeptName = value; }
        }
        [DataMember]
        public string strSurgeon
        {
            get { return this.m_strSurgeon; }
            set { this.m_strSurgeon = value; }
        }
        [DataMember]
        public string strFirstAssistant
        {
            get { return this.m_strFirstAssistant; }
            set { this.m_strFirstAssistant = value; }
        }
        [DataMember]
        public string strSecondAssistant
        {
            get { return this.m_strSecondAssistant; }
            set { this.m_strSecondAssistant = value; }
        }
        [DataMember]
        public string strThirdAssistant
        {
            get { return this.m_strThirdAssistant; }
            set { this.m_strThirdAssistant = value; }
        }
        [DataMember]
        public string strFourthAssistant
        {
            get { return this.m_strFourthAssistant; }
            set { this.m_strFourthAssistant = value; }
        }
        [DataMember]
        public string strAnesthesiaMethod
        {
            get { return this.m_strAnesthesiaMethod; }
            set { this.m_strAnesthesiaMethod = value; }
        }
        [DataMember]
        public string strNotesOnOperation
        {
            get { return this.m_strNotesOnOperation; }
            set { this.m_strNotesOnOperation = value; }
        }
        [DataMember]
        public DateTime? dtReqDateTime
        {
            get { return this.m_dtReqDateTime; }
            set { this.m_dtReqDateTime = value; }
        }
        [DataMember]
        public string strEnteredBy
        {
            get { return this.m_strEnteredBy; }
            set { this.m_strEnteredBy = value; }
        }
        [DataMember]
        public int? nBedNo
        {
            get { return this.m_nBedNo; }
            set { this.m_nBedNo = value; }
        }
        [DataMember]
        public string strName
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }
        [DataMember]
        public string strSex
        {
            get { return this.m_strSex; }
            set { this.m_strSex = value; }
        }
        [DataMember]
        public string strInfectStation
        {
            get { return this.m_strInfectStation; }
            set { this.m_strInfectStation = value; }
        }
        [DataMember]
        public int? nAge
        {
            get { return this.m_nAge; }
            set { this.m_nAge = value; }
        }
        [DataMember]
        public string strDoctorInCharge
        {
            get { return this.m_strDoctorInCharge; }
            set { this.m_strDoctorInCharge = value; }
        }
        [DataMember]
        public string strDiagnosis
        {
            get { return this.m_strDiagnosis; }
            set { this.m_strDiagnosis = value; }
        }
        /// <summary>
        /// 手术名称
        /// </summary>
        [DataMember]
        public string strOperation
        {
            get { return this.m_strOperation; }
            set { this.m_strOperation = value; }
        }

        #endregion
    }
    #endregion 
    #region IHDPatAndOperationInfoList
    /// <summary>
    /// Collection contract for IHDPatAndOperationInfo, with no added members.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatAndOperationInfoList : IHDList<IHDPatAndOperationInfo>
    {
    }
    #endregion 
    #region IHDPatAndOperationInfo
    /// <summary>
    /// Pairs one operation request with one in-patient basic information object, so both can travel
    /// as a single serialized item. Each half can be replaced independently through its property.
    /// </summary>
    [DataContract]
    public class IHDPatAndOperationInfo : IHDBaseInfo
    {
        #region define Variable

        /// <summary>
        /// The initializers give a newly constructed instance two non-null sub-objects.
        /// Deserialization by DataContractSerializer does not run them, however. If the payload
        /// omits either member, or sends it as nil, the property is null afterwards, so readers
        /// should check before dereferencing.
        /// </summary>
        private IHDFZOperationApply m_clsFZOperationApply = new IHDFZOperationApply();
        private IHDInPatBasicInfo m_clsInPatBasicInfo = new IHDInPatBasicInfo();
        #endregion
        #region Entity Attribute
        /// <summary>
        /// 麻醉手术申请表
        /// </summary>
        [DataMember]
        public IHDFZOperationApply clsFZOperationApply
        {
            get { return this.m_clsFZOperationApply; }
            // The setter accepts null, which replaces the default sub-object created at
            // construction.
            set { this.m_clsFZOperationApply = value; }
        }
        /// <summary>
        /// 住院患者基本信息
        /// </summary>
        [DataMember]
        public IHDInPatBasicInfo clsInPatBasicInfo
        {
            get { return this.m_clsInPatBasicInfo; }
            set { this.m_clsInPatBasicInfo = value; }
        }
        #endregion
    }
    #endregion
    #region IHDClinicMasterList
    /// <summary>
    /// Collection contract for IHDClinicMaster, with no added members.
    /// </summary>
    [CollectionDataContract]
    public class IHDClinicMasterList : IHDList<IHDClinicMaster>
    {
    }
    #endregion 
    #region IHDClinicMaster
    /// <summary>
    /// One outpatient clinic visit. It holds registration status, patient identity and
    /// demographics, visit and registration dates, department and doctor, insurance and contract
    /// unit, separate fee amounts, operators, diagnosis code and pay way.
    /// </summary>
    [DataContract]
    public class IHDClinicMaster : IHDBaseInfo
    {
        #region define Variable
        /// <summary>
        /// This is the only non-nullable number in the class, so the status is never null and
        /// starts at 0, the first status listed on the property. No check limits it to the listed
        /// values: setting 5 stores 5.
        /// </summary>
        private int m_nRegisterationStatus = 0;
        private string m_strVisitSpecialClinic;
        private int? m_nMRProviderIndicator = new int?();
        private string m_strName;
        /// <summary>
        /// nVisitNO, nSerialNO and nOutpId are three independent nullable ints. None is derived
        /// from another.
        /// </summary>
        private int? m_nVisitNO = new int?();
        private string m_strPatientID;
        private string m_strClinicType;
        private int? m_nSerialNO = new int?();
        private DateTime? m_dtVisitDate = new DateTime?();
        /// <summary>
        /// The return date and its operator (strReturnedOperator) are separate fields. Setting one
        /// leaves the other untouched.
        /// </summary>
        private DateTime? m_dtReturnedDate = new DateTime?();
        private string m_strIdentity;
        private string m_strChargeType;
        private string m_strSex;
        private int? m_nAge = new int?();
        private string m_strInsuranceType;
        private string m_strDeptName;
        private string m_strVisitDept;
        private DateTime? m_dtRegisteringDate = new DateTime?();
        private string m_strDoctor;
        private string m_strClinicLabel;
        private string m_strNamePhonetic;
        private string m_strInsuranceNo;
        private string m_strUnitInContract;
        /// <summary>
        /// The first-visit indicator is an int? rather than a bool, so any integer can be stored.
        /// Null means it was not supplied.
        /// </summary>
        private int? m_nFirstVisitIndicator = new int?();
        private string m_strSymptom;
        /// <summary>
        /// The four fee values are stored separately, and dClinicCharge is not computed from the
        /// other three. For example, with dRegistFee 1, dClinicFee 10 and dOtherFee 0,
        /// dClinicCharge stays null unless a caller sets it.
        /// </summary>
        private double? m_dRegistFee = new double?();
        private double? m_dClinicFee = new double?();
        private double? m_dOtherFee = new double?();
        private double? m_dClinicCharge = new double?();
        private string m_strOperator;
        private string m_strReturnedOperator;
        private int? m_nOutpId = new int?();
        private string m_strDiagCode;
        private string m_strVisitTimeDesc;
        /// <summary>
        /// The pay way is a single nullable char, so only one character fits. Null means no pay way
        /// was given.
        /// </summary>
        private char? m_chPayWay = new char?();

        #endregion
        #region Entity Attribute

        /// <summary>
        /// 诊断状态
        ///已登记	0	已签费
        ///已分诊	1	分诊
        ///已接诊	2	接诊开启
        /// </summary>
        [DataMember]
        public int nRegisterationStatus
        {
            get { return this.m_nRegisterationStatus; }
            set { this.m_nRegisterationStatus = value; }
        }
        /// <summary>
        /// 是否特诊
        /// </summary>
        [DataMember]
        public string strVisitSpecialClinic
        {
            get { return this.m_strVisitSpecialClinic; }
            set { this.m_strVisitSpecialClinic = value; }
        }
        [DataMember]
        public int? nMRProviderIndicator
        {
            get { return this.m_nMRProviderIndicator; }
            set { this.m_nMRProviderIndicator = value; }
        }
        [DataMember]
        public string strName
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }
        [DataMember]
        public int? nVisitNO
        {
            get { return this.m_nVisitNO; }
            set { this.m_nVisitNO = value; }
        }
        [DataMember]
        public string strPatientID
        {
            get { return this.m_strPatientID; }
            set { this.m_strPatientID = value; }
        }
        [DataMember]
        public string strClinicType
        {
            get { return this.m_strClinicType; }
            set { this.m_strClinicType = value; }
        }
        [DataMember]
        public int? nSerialNO
        {
            get { return this.m_nSerialNO; }
            set { this.m_nSerialNO = value; }
        }
        [DataMember]
        public DateTime? dtVisitDate
        {
            get { return this.m_dtVisitDate; }
            set { this.m_dtVisitDate = value; }
        }
        [DataMember]
        public DateTime? dtReturnedDate
        {
            get { return this.m_dtReturnedDate; }
            set { this.m_dtReturnedDate = value; }
        }
        [DataMember]
        public string strIdentity
        {
            get { return this.m_strIdentity; }
            set { this.m_strIdentity = value; }
        }
        [DataMember]
        public string strChargeType
        {
            get { return this.m_strChargeType; }
            set { this.m_strChargeType = value; }
        }
        [DataMember]
        public string strSex
        {
            get { return this.m_strSex; }
            set { this.m_strSex = value; }
        }
        [DataMember]
        public int? nAge
        {
            get { return this.m_nAge; }
            set { this.m_nAge = value; }
        }
        [DataMember]
        public string strInsuranceType
        {
            get { return this.m_strInsuranceType; }
            set { this.m_strInsuranceType = value; }
        }
        /// <summary>
        /// 当前就诊科室描述
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            get { return this.m_strDeptName; }
            set { this.m_strDeptName = value; }
        }
        [DataMember]
        public string strVisitDept
        {
            get { return this.m_strVisitDept; }
            set { this.m_strVisitDept = value; }
        }
        [DataMember]
        public DateTime? dtRegisteringDate
        {
            get { return this.m_dtRegisteringDate; }
            set { this.m_dtRegisteringDate = value; }
        }
        [DataMember]
        public string strDoctor
        {
            get { return this.m_strDoctor; }
            set { this.m_strDoctor = value; }
        }
        [DataMember]
        public string strClinicLabel
        {
            get { return this.m_strClinicLabel; }
            set { this.m_strClinicLabel = value; }
        }
        [DataMember]
        public string strNamePhonetic
        {
            get { return this.m_strNamePhonetic; }
            set { this.m_strNamePhonetic = value; }
        }
        [DataMember]
        public string strInsuranceNo
        {
            get { return this.m_strInsuranceNo; }
            set { this.m_strInsuranceNo = value; }
        }
        [DataMember]
        public string strUnitInContract
        {
            get { return this.m_strUnitInContract; }
            set { this.m_strUnitInContract = value; }
        }
        [DataMember]
        public int? nFirstVisitIndicator
        {
            get { return this.m_nFirstVisitIndicator; }
            set { this.m_nFirstVisitIndicator = value; }
        }
        [DataMember]
        public string strSymptom
        {
            get { return this.m_strSymptom; }
            set { this.m_strSymptom = value; }
        }
        [DataMember]
        public double? dRegistFee
        {
            get { return this.m_dRegistFee; }
            set { this.m_dRegistFee = value; }
        }
        [DataMember]
        public double? dClinicFee
        {
            get { return this.m_dClinicFee; }
            set { this.m_dClinicFee = value; }
        }
        [DataMember]
        public double? dOtherFee
        {
            get { return this.m_dOtherFee; }
            set { this.m_dOtherFee = value; }
        }
        [DataMember]
        public double? dClinicCharge
        {
            get { return this.m_dClinicCharge; }
            set { this.m_dClinicCharge = value; }
        }
        [DataMember]
        public string strOperator
        {
            get { return this.m_strOperator; }
            set { this.m_strOperator = value; }
        }
        [DataMember]
        public string strReturnedOperator
        {
            get { return this.m_strReturnedOperator; }
            set { this.m_strReturnedOperator = value; }
        }
        [DataMember]
        public int? nOutpId
        {
            get { return this.m_nOutpId; }
            set { this.m_nOutpId = value; }
        }
        [DataMember]
        public string strDiagCode
        {
            get { return this.m_strDiagCode; }
            set { this.m_strDiagCode = value; }
        }
        [DataMember]
        public string strVisitTimeDesc
        {
            get { return this.m_strVisitTimeDesc; }
            set { this.m_strVisitTimeDesc = value; }
        }
        [DataMember]
        public char? chPayWay
        {
            get { return this.m_chPayWay; }
            set { this.m_chPayWay = value; }
        }
        #endregion
    }
    #endregion 
    #region IHDDrugScaleList
    /// <summary>
    /// Collection contract for IHDDrugScale, with no added members.
    /// </summary>
    [CollectionDataContract]
    public class IHDDrugScaleList : IHDList<IHDDrugScale>
    {
    }
    #endregion 
    #region IHDDrugScale
    /// <summary>
    /// One drug cost row, keyed by department code, name and group and by doctor. It holds drug
    /// cost, total cost and a scale value.
    /// </summary>
    [DataContract]
    public class IHDDrugScale : IHDBaseInfo
    {
        #region define Variable
        private string m_strDeptCode;
        private string m_strDeptName;
        private string m_strDeptGroup;
        /// <summary>
        /// All three amounts are double?. The class does not derive lDrugScale from lDrugCost and
        /// lTotalCost. Each is stored as set, so a row with costs 30 and 120 has a null scale until
        /// a caller assigns one.
        /// </summary>
        private double? m_lDrugCost = new double?();
        private double? m_lTotalCost = new double?();
        private double? m_lDrugScale = new double?();
        /// <summary>
        /// The doctor field sits alongside the department fields. Whether a row is per department
        /// or per doctor depends on which of them the caller fills.
        /// </summary>
        private string m_strDoctor;


        #endregion
        #region Entity Attribute
        [DataMember]
        public string strDeptCode
        {
            get { return this.m_strDeptCode; }
            set { this.m_strDeptCode = value; }
        }
        [DataMember]
        public string strDeptName
        {
            get { return this.m_strDeptName; }
            set { this.m_strDeptName = value; }
        }
        [DataMember]
        public string strDeptGroup
        {
            get { return this.m_strDeptGroup; }
            set { this.m_strDeptGroup = value; }
        }
        [DataMember]
        public double? lDrugCost
        {
            get { return this.m_lDrugCost; }
            set { this.m_lDrugCost = value; }
        }
        [DataMember]
        public double? lTotalCost
        {
            get { return this.m_lTotalCost; }
            set { this.m_lTotalCost = value; }
        }
        [DataMember]
        public double? lDrugScale
        {
            get { return this.m_lDrugScale; }
            set { this.m_lDrugScale = value; }
        }
        [DataMember]
        public string strDoctor
        {
            get { return this.m_strDoctor; }
            set { this.m_strDoctor = value; }
        }
        #endregion
    }
    #endregion 
    #region IHDZFBL和可使用限制联动查询接口
    /// <summary>
    /// Request object with two switches and three criteria: charge type, drug code and storage. It
    /// does not derive from IHDBaseInfo and has no list type, so it travels as a single object.
    /// </summary>
    [DataContract]
    public class IHDZFBLAndConstrainQry
    {
        #region Var
        /// <summary>
        /// Both switches are bool?, so each has three states: true, false and null. Nothing in this
        /// class maps null to false.
        /// </summary>
        private bool? m_bCheckYBApply = new bool?();
        private bool? m_bCheckConstrain = new bool?();
        private string m_strChargeType;
        private string m_strDrugCode;
        /// <summary>
        /// Like the other criteria, storage is a free string with no check against charge type or
        /// drug code.
        /// </summary>
        private string m_strStorage;

        #endregion
        #region Entity Attribute
        [DataMember]
        public bool? bCheckYBApply
        {
            get { return this.m_bCheckYBApply; }
            set { this.m_bCheckYBApply = value; }
        }
        [DataMember]
        public bool? bCheckConstrain
        {
            get { return this.m_bCheckConstrain; }
            set { this.m_bCheckConstrain = value; }
        }
        /// <summary>
        /// 病人医疗类型
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            get { return this.m_strChargeType; }
            set { this.m_strChargeType = value; }
        }
        /// <summary>
        /// 药品编码
        /// </summary>
        [DataMember]
        public string strDrugCode
        {
            get { return this.m_strDrugCode; }
            set { this.m_strDrugCode = value; }
        }
        /// <summary>
        /// 药品类型
        /// </summary>
        [DataMember]
        public string strStorage
        {
            get { return this.m_strStorage; }
            set { this.m_strStorage = value; }
        }

        #endregion
    }
    #endregion 
    #region IHDBZDMVSYBDMList
    /// <summary>
    /// Collection contract for IHDBZDMVSYBDM, with no added members.
    /// </summary>
    [CollectionDataContract]
    public class IHDBZDMVSYBDMList : IHDList<IHDBZDMVSYBDM>
    {
    }
    #endregion 
    #region IHDBZDMVSYBDM
    /// <summary>
    /// Six string fields with no numeric or date types. Every value is passed through exactly as
    /// text.
    /// </summary>
    [DataContract]
    public class IHDBZDMVSYBDM : IHDBaseInfo
    {
        #region Var

        private string m_strYBMC;
        /// <summary>
        /// Although it sits among descriptive fields, strZFBL is a string. Nothing here parses it
        /// as a number, so any text is accepted.
        /// </summary>
        private string m_strZFBL;
        private string m_strMC;
        private string m_strGG;
        private string m_strDW;
        /// <summary>
        /// Free-text memo, stored as given. Null and empty are both allowed.
        /// </summary>
        private string m_strMemo;

        #endregion
        #region Entity Attribute

        [DataMember]
        public string strYBMC
        {
            get { return this.m_strYBMC; }
            set { this.m_strYBMC = value; }
        }
        [DataMember]
        public string strZFBL
        {
            get { return this.m_strZFBL; }
            set { this.m_strZFBL = value; }
        }
        [DataMember]
        public string strMC
        {
            get { return this.m_strMC; }
            set { this.m_strMC = value; }
        }
        [DataMember]
        public string strGG
        {
            get { return this.m_strGG; }
            set { this.m_strGG = value; }
        }
        [DataMember]
        public string strDW
        {
            get { return this.m_strDW; }
            set { this.m_strDW = value; }
        }
        [DataMember]
        public string strMemo
        {
            get { return this.m_strMemo; }
            set { this.m_strMemo = value; }
        }
        #endregion
    }
    #endregion
}

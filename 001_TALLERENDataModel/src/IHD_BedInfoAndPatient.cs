/*
 * Defines serializable data contracts for several kinds of record: beds, beds with their patients,
 * vital-sign readings, in-hospital orders, order charges, department transfers and
 * admission/discharge log entries. Each entity class derives from IHDBaseInfo and pairs every
 * private backing field with a public DataMember property whose getter and setter only read and
 * write that field, so nothing is checked, converted or derived here. Each list class derives from
 * IHDList<T> and is marked as a collection contract, so it travels as a sequence of its item type.
 * Most entities carry strPatientID and nVisitID, and orders and their costs also share nOrderNo
 * and nOrderSubNo, so other code can relate records across these types on those fields. Value-type
 * fields are nullable, so null marks a value that was never set or was not sent.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    #region IHD_BedPatInfo
	/// <summary>
	/// Combines bed fields (number, ward, department, label, sex type, status) with the occupant's
	/// patient, visit, admission and clinical fields in one record. DataContractSerializer writes
	/// members without an explicit Order after any base-class members, in alphabetical order by
	/// name. The order on the wire therefore follows the property names, not the declaration order
	/// below.
	/// </summary>
	[DataContract]
	public class IHDBedPatInfo : IHDBaseInfo
	{

		#region Declarations
		/// <summary>
		/// The field initializers give a newly constructed instance two empty lists.
		/// DataContractSerializer creates objects without running constructors or field
		/// initializers, so after deserialization this holds whatever the payload carried, and null
		/// if the member was absent. The setter also accepts null, so readers should not assume a
		/// non-null list.
		/// </summary>
		private IHDRemindCaptionList m_clsListRemindCaption = new IHDRemindCaptionList();
		/// <summary>
		/// Follows the same rule as the reminder list: empty on construction, possibly null after
		/// deserialization or assignment. It is stored separately from m_strDiagnosis, and nothing
		/// in this class keeps the list and the string consistent.
		/// </summary>
		private IHDPatDiagnosisList m_clsListDiagnosis = new IHDPatDiagnosisList();
		/// <summary>
		/// Nullable, so a bed whose number was not supplied stays null instead of defaulting to 0.
		/// </summary>
		private int? m_nBedNo;
		private string m_strWardCode;
		/// <summary>
		/// Single-character code, where null means no code was set. IHDBedInfo has a property with
		/// the same name and type, so the value copies across directly.
		/// </summary>
		private char? m_chBedSexType;
		private string m_strDeptCode;
		/// <summary>
		/// Backs the member named strBedLable. IHDBedInfo and IHDInHospitalOrder use strBedLabel
		/// instead, so any mapping between these contracts must pair the two names explicitly
		/// rather than match them by name.
		/// </summary>
		private string m_strBedLable;
		private char? m_chBedStatus;
		/// <summary>
		/// Patient identifier and visit number together pick out one stay. The same pair appears in
		/// the vital-sign, order, cost, transfer and log contracts.
		/// </summary>
		private string m_strPatientID;
		private int? m_nVisitID;
        private DateTime? m_dtAdmissionDateTime;
        private DateTime? m_dtOperatingDate;
		private string m_strDoctorInCharge;
        /// <summary>
        /// Enums are serialized by member name, and null here means no condition was given. A name
        /// in the payload that the enum does not define makes deserialization fail rather than
        /// being stored.
        /// </summary>
        private IHDEnumPatientStatus? m_ePatientCondition;
        private IHDEnumNursingClass? m_eNursingClass;
		private string m_strDiagnosis;
		/// <summary>
		/// Kept apart from m_dtAdmissionDateTime. The two dates are independent, and nothing here
		/// orders or compares them.
		/// </summary>
		private DateTime? m_dtAdmWardDateTime;
		private string m_strName;
		private string m_strSex;
        private DateTime? m_dtDateOfBirth;
		private string m_strInpNo;
		/// <summary>
		/// Stored as a single string exactly as given; this class does no parsing or splitting of
		/// multiple entries.
		/// </summary>
		private string m_strAlergyDrugs;
		private string m_strChargeType;
		private string m_strInfection;
		#endregion

		#region Properties
		/// <summary>
		/// The getter returns the list instance held in the field, not a copy, so a caller that
		/// adds items changes this record directly.
		/// </summary>
		[DataMember]
		public IHDRemindCaptionList clsListRemindCaption
		{
			get { return m_clsListRemindCaption; }
			set { m_clsListRemindCaption = value; }
		}
		[DataMember]
		public IHDPatDiagnosisList clsListDiagnosis
		{
			get { return m_clsListDiagnosis; }
			set { m_clsListDiagnosis = value; }
		}
		[DataMember]
        public int? nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }
        [DataMember]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }
        [DataMember]
        public char? chBedSexType
        {
            get { return m_chBedSexType; }
            set { m_chBedSexType = value; }
        }
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        [DataMember]
        public string strBedLable
        {
            get { return m_strBedLable; }
            set { m_strBedLable = value; }
        }
        [DataMember]
        public char? chBedStatus
        {
            get { return m_chBedStatus; }
            set { m_chBedStatus = value; }
        }
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        [DataMember]
        public DateTime? dtAdmissionDateTime
        {
            get { return m_dtAdmissionDateTime; }
            set { m_dtAdmissionDateTime = value; }
        }
        [DataMember]
        public DateTime? dtOperatingDate
        {
            get { return m_dtOperatingDate; }
            set { m_dtOperatingDate = value; }
        }
        [DataMember]
        public string strDoctorInCharge
        {
            get { return m_strDoctorInCharge; }
            set { m_strDoctorInCharge = value; }
        }
        [DataMember]
        public IHDEnumPatientStatus? ePatientCondition
        {
            get { return m_ePatientCondition; }
            set { m_ePatientCondition = value; }
        }
        [DataMember]
        public IHDEnumNursingClass? eNursingClass
        {
            get { return m_eNursingClass; }
            set { m_eNursingClass = value; }
        }
        [DataMember]
        public string strDiagnosis
        {
            get { return m_strDiagnosis; }
            set { m_strDiagnosis = value; }
        }
        [DataMember]
        public DateTime? dtAdmWardDateTime
        {
            get { return m_dtAdmWardDateTime; }
            set { m_dtAdmWardDateTime = value; }
        }
        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        [DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        [DataMember]
        public DateTime? dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }
        [DataMember]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }
        [DataMember]
        public string strAlergyDrugs
        {
            get { return m_strAlergyDrugs; }
            set { m_strAlergyDrugs = value; }
        }
        [DataMember]
        public string strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }
        [DataMember]
        public string strInfection
        {
            get { return m_strInfection; }
            set { m_strInfection = value; }
        }
        #endregion

	}
	/// <summary>
	/// Collection contract, so the list serializes as repeated IHDBedPatInfo elements. Collection
	/// contracts write only their items, so any data member added to this class would not be
	/// serialized.
	/// </summary>
	[CollectionDataContract]
	public class IHDBedPatInfoList : IHDList<IHDBedPatInfo>
	{
	}
	#endregion

	#region IHD_BedInfo
	/// <summary>
	/// Describes a bed on its own, with no patient fields. Each coded value (sex type, class,
	/// approved type) sits beside a separate display-name string. The class stores both and does
	/// not derive one from the other, so whoever fills it must set both.
	/// </summary>
	[DataContract]
	public class IHDBedInfo : IHDBaseInfo
	{
		#region Declarations
		/// <summary>
		/// Bed number and ward code also appear in IHDBedPatInfo and IHDInHospitalOrder. They are
		/// the fields shared when relating a bed to its occupant or to orders.
		/// </summary>
		private int? m_nBedNo;
		private string m_strRoomNo;
		private string m_strWardCode;
		private string m_strDeptCode;
		private char? m_chBedSexType;
		/// <summary>
		/// Bed class is a string code, unlike the char? codes used for sex type, status and
		/// approved type.
		/// </summary>
		private string m_strBedClass;
		/// <summary>
		/// Has the same name and nullable char type as chBedStatus in IHDBedPatInfo, so the two can
		/// be assigned to each other without conversion.
		/// </summary>
		private char? m_chBedStatus;
		private char? m_chBedApprovedType;
		private string m_strBedLabel;
		private string m_strBedSexTypeName;
		private string m_strBedClassName;
		private string m_strBedApprovedTypeName;
		#endregion

		#region Properties
		[DataMember]
        public int? nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }
        [DataMember]
        public string strRoomNo
        {
            get { return m_strRoomNo; }
            set { m_strRoomNo = value; }
        }
        [DataMember]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        [DataMember]
        public char? chBedSexType
        {
            get { return m_chBedSexType; }
            set { m_chBedSexType = value; }
        }
        [DataMember]
        public string strBedClass
        {
            get { return m_strBedClass; }
            set { m_strBedClass = value; }
        }
        [DataMember]
        public char? chBedStatus
        {
            get { return m_chBedStatus; }
            set { m_chBedStatus = value; }
        }
        [DataMember]
        public char? chBedApprovedType
        {
            get { return m_chBedApprovedType; }
            set { m_chBedApprovedType = value; }
        }
        [DataMember]
        public string strBedLabel
        {
            get { return m_strBedLabel; }
            set { m_strBedLabel = value; }
        }
        [DataMember]
        public string strBedSexTypeName
        {
            get { return m_strBedSexTypeName; }
            set { m_strBedSexTypeName = value; }
        }
        [DataMember]
        public string strBedClassName
        {
            get { return m_strBedClassName; }
            set { m_strBedClassName = value; }
        }
        [DataMember]
        public string strBedApprovedTypeName
        {
            get { return m_strBedApprovedTypeName; }
            set { m_strBedApprovedTypeName = value; }
        }
		#endregion
	}
	[CollectionDataContract]
	public class IHDBedInfoList : IHDList<IHDBedInfo>
	{
	}

	/// <summary>
	/// Holds one vital-sign reading per record. The sign is named by a string, and its value is a
	/// single nullable double with a separate unit string. Each kind of sign measured at a time
	/// point therefore becomes its own record in IHDVitalSignsRecList.
	/// </summary>
	[DataContract]
	public class IHDVitalSignsRec : IHDBaseInfo
	{
		#region Declarations
		/// <summary>
		/// Hospital id and name are stored as given. This is the only contract in this file that
		/// carries them.
		/// </summary>
		private string m_strHospitalID;
		private string m_strHospitalName;
		private string m_strPatientID;
		private int? m_nVisitID;
        /// <summary>
        /// Recording date and time point are separate fields, and nothing here requires the time
        /// point to fall on the recording date.
        /// </summary>
        private DateTime? m_dtRecodingDate;
        private DateTime? m_dtTimePoint;
		/// <summary>
		/// The sign name is free-form and nothing here normalizes it, so consumers must compare it
		/// exactly as sent.
		/// </summary>
		private string m_strVitalSigns;
        /// <summary>
        /// Nullable, so a missing reading stays null rather than 0.0, and a stored 0 is a real zero
        /// value.
        /// </summary>
        private double? m_dVitalSignsValues;
		private string m_strUnits;
		#endregion

		#region Properties
		[DataMember]
		public string strHospitalID
		{
			get { return m_strHospitalID; }
			set { m_strHospitalID = value; }
		}
		[DataMember]
		public string strHospitalName
		{
			get { return m_strHospitalName; }
			set { m_strHospitalName = value; }
		}
		[DataMember]
		public string strPatientID
		{
			get { return m_strPatientID; }
			set { m_strPatientID = value; }
		}
		[DataMember]
		public int? nVisitID
		{
			get { return m_nVisitID; }
			set { m_nVisitID = value; }
		}
		[DataMember]
        public DateTime? dtRecodingDate
        {
            get { return m_dtRecodingDate; }
            set { m_dtRecodingDate = value; }
        }
        [DataMember]
        public DateTime? dtTimePoint
        {
            get { return m_dtTimePoint; }
            set { m_dtTimePoint = value; }
        }
        [DataMember]
        public string strVitalSigns
        {
            get { return m_strVitalSigns; }
            set { m_strVitalSigns = value; }
        }
        [DataMember]
        public double? dVitalSignsValues
        {
            get { return m_dVitalSignsValues; }
            set { m_dVitalSignsValues = value; }
        }
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
		#endregion
	}
	/// <summary>
	/// Serialized as repeated IHDVitalSignsRec items. A full set of readings for one time point is
	/// several elements that share dtTimePoint.
	/// </summary>
	[CollectionDataContract]
	public class IHDVitalSignsRecList : IHDList<IHDVitalSignsRec>
	{
	}

	/// <summary>
	/// Flattens an order together with the patient's name, sex, ward, bed number and bed label, so
	/// one record holds both order and placement data. Orders are numbered by nOrderNo and
	/// nOrderSubNo alongside strPatientID and nVisitID, the same four fields that IHDOrderCost
	/// carries.
	/// </summary>
	[DataContract]
	public class IHDInHospitalOrder : IHDBaseInfo
	{
		#region Declarations
		private string m_strName;
		private string m_strSex;
		private string m_strWardCode;
		private int? m_nBedNo;
		private int? m_nOrderNo;
		private int? m_nOrderSubNo;
		private string m_strPatientID;
		private int? m_nVisitID;
        private IHDEnumOrderRepeatIndicator? m_eRepeatIndicator;
        private IHDEnumOrderClass? m_eOrderClass;
		private string m_strOrderText;
		private string m_strOrderCode;
		/// <summary>
		/// Dose amount and its unit are separate fields, and the class does no unit conversion, so
		/// a consumer must read both.
		/// </summary>
		private double? m_dDosage;
		private string m_strDosageUnits;
		private string m_strAdministration;
        /// <summary>
        /// Start and stop times are independent nullables. Nothing here checks that stop follows
        /// start, and a null stop is simply an unset value.
        /// </summary>
        private DateTime? m_dtStartDateTime;
        private DateTime? m_dtStopDateTime;
		/// <summary>
		/// The duration count and its unit string are stored apart, as are the frequency counter,
		/// interval and interval unit below. Any schedule computed from them is worked out
		/// elsewhere, not in this class.
		/// </summary>
		private int? m_nDuration;
		private string m_strDurationUnits;
		private string m_strFrequency;
		private int? m_nFreqCounter;
		private int? m_nFreqinterval;
		private string m_strFreqintervalUnit;
		private string m_strFreqDetail;
		private string m_strPerformSchedule;
		private string m_strPerformResult;
		private string m_strOrderingDept;
		private string m_strDoctor;
		/// <summary>
		/// Backs the property named stStoprDoctor, so that is the member name written on the wire,
		/// while the field and the nurse counterpart use strStop. Renaming the property would
		/// change the serialized name and break peers that expect the current one.
		/// </summary>
		private string m_strStopDoctor;
		private string m_strNurse;
		private string m_strStopNurse;
        private DateTime? m_dtEnterDateTime;
        private DateTime? m_dtStopOrderDateTime;
        /// <summary>
        /// Nullable enum, so a null status is distinct from every defined status value, including
        /// the enum's zero member.
        /// </summary>
        private IHDEnumOrderStatus? m_eOrderStatus;
		/// <summary>
		/// The two billing attributes are plain nullable ints rather than enums, and this class
		/// gives them no meaning.
		/// </summary>
		private int? m_nDrugBillingAttr;
		private int? m_nBillingAttr;
        /// <summary>
        /// Backs dtLastFerformDateTime. As with every DataMember here, the property name is the
        /// serialized name, so its spelling is part of the contract.
        /// </summary>
        private DateTime? m_dtLastFerformDateTime;
        private DateTime? m_dtLastAcctingDateTime;
        private string m_strBedLabel;
		#endregion
        #region Properties
        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        [DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        [DataMember]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }
        [DataMember]
        public int? nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }
        [DataMember]
        public int? nOrderNo
        {
            get { return m_nOrderNo; }
            set { m_nOrderNo = value; }
        }
        [DataMember]
        public int? nOrderSubNo
        {
            get { return m_nOrderSubNo; }
            set { m_nOrderSubNo = value; }
        }
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        [DataMember]
        public IHDEnumOrderRepeatIndicator? eRepeatIndicator
        {
            get { return m_eRepeatIndicator; }
            set { m_eRepeatIndicator = value; }
        }
        [DataMember]
        public IHDEnumOrderClass? eOrderClass
        {
            get { return m_eOrderClass; }
            set { m_eOrderClass = value; }
        }
        [DataMember]
        public string strOrderText
        {
            get { return m_strOrderText; }
            set { m_strOrderText = value; }
        }
        [DataMember]
        public string strOrderCode
        {
            get { return m_strOrderCode; }
            set { m_strOrderCode = value; }
        }
        [DataMember]
        public double? dDosage
        {
            get { return m_dDosage; }
            set { m_dDosage = value; }
        }
        [DataMember]
        public string strDosageUnits
        {
            get { return m_strDosageUnits; }
            set { m_strDosageUnits = value; }
        }
        [DataMember]
        public string strAdministration
        {
            get { return m_strAdministration; }
            set { m_strAdministration = value; }
        }
        [DataMember]
        public DateTime? dtStartDateTime
        {
            get { return m_dtStartDateTime; }
            set { m_dtStartDateTime = value; }
        }
        [DataMember]
        public DateTime? dtStopDateTime
        {
            get { return m_dtStopDateTime; }
            set { m_dtStopDateTime = value; }
        }
        [DataMember]
        public int? nDuration
        {
            get { return m_nDuration; }
            set { m_nDuration = value; }
        }
        [DataMember]
        public string strDurationUnits
        {
            get { return m_strDurationUnits; }
            set { m_strDurationUnits = value; }
        }
        [DataMember]
        public string strFrequency
        {
            get { return m_strFrequency; }
            set { m_strFrequency = value; }
        }
        [DataMember]
        public int? nFreqCounter
        {
            get { return m_nFreqCounter; }
            set { m_nFreqCounter = value; }
        }
        [DataMember]
        public int? nFreqinterval
        {
            get { return m_nFreqinterval; }
            set { m_nFreqinterval = value; }
        }
        [DataMember]
        public string strFreqintervalUnit
        {
            get { return m_strFreqintervalUnit; }
            set { m_strFreqintervalUnit = value; }
        }
        [DataMember]
        public string strFreqDetail
        {
            get { return m_strFreqDetail; }
            set { m_strFreqDetail = value; }
        }
        [DataMember]
        public string strPerformSchedule
        {
            get { return m_strPerformSchedule; }
            set { m_strPerformSchedule = value; }
        }
        [DataMember]
        public string strPerformResult
        {
            get { return m_strPerformResult; }
            set { m_strPerformResult = value; }
        }
        [DataMember]
        public string strOrderingDept
        {
            get { return m_strOrderingDept; }
            set { m_strOrderingDept = value; }
        }
        [DataMember]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }
        [DataMember]
        public string stStoprDoctor
        {
            get { return m_strStopDoctor; }
            set { m_strStopDoctor = value; }
        }
        [DataMember]
        public string strNurse
        {
            get { return m_strNurse; }
            set { m_strNurse = value; }
        }
        [DataMember]
        public string strStopNurse
        {
            get { return m_strStopNurse; }
            set { m_strStopNurse = value; }
        }
        [DataMember]
        public DateTime? dtEnterDateTime
        {
            get { return m_dtEnterDateTime; }
            set { m_dtEnterDateTime = value; }
        }
        [DataMember]
        public DateTime? dtStopOrderDateTime
        {
            get { return m_dtStopOrderDateTime; }
            set { m_dtStopOrderDateTime = value; }
        }
        [DataMember]
        public IHDEnumOrderStatus? eOrderStatus
        {
            get { return m_eOrderStatus; }
            set { m_eOrderStatus = value; }
        }
        [DataMember]
        public int? nDrugBillingAttr
        {
            get { return m_nDrugBillingAttr; }
            set { m_nDrugBillingAttr = value; }
        }
        [DataMember]
        public int? nBillingAttr
        {
            get { return m_nBillingAttr; }
            set { m_nBillingAttr = value; }
        }
        [DataMember]
        public DateTime? dtLastFerformDateTime
        {
            get { return m_dtLastFerformDateTime; }
            set { m_dtLastFerformDateTime = value; }
        }
        [DataMember]
        public DateTime? dtLastAcctingDateTime
        {
            get { return m_dtLastAcctingDateTime; }
            set { m_dtLastAcctingDateTime = value; }
        }
        [DataMember]
        public string strBedLabel
        {
            get { return m_strBedLabel; }
            set { m_strBedLabel = value; }
        }
        #endregion
	}
	/// <summary>
	/// Collection contract for orders; like the other list classes, it serializes only its items.
	/// </summary>
	[CollectionDataContract]
	public class IHDInHospitalOrderList : IHDList<IHDInHospitalOrder>
	{
	}

	/// <summary>
	/// Holds one charge line under an order. It repeats the patient, visit, order and sub-order
	/// numbers of IHDInHospitalOrder and adds nItemNo as a further number within that order.
	/// </summary>
	[DataContract]
	public class IHDOrderCost : IHDBaseInfo
	{
		private string m_strPatientID;
		private int? m_nVisitID;
		private int? m_nOrderNo;
		private int? m_nOrderSubNo;
		private int? m_nItemNo;
        private IHDEnumChargeItemClass? m_eChargeItemClass;
		private string m_strItemName;
		private string m_strItemCode;
		private string m_strItemSpec;
		private string m_strUnits;
		/// <summary>
		/// Amount, total amount and costs are three independent nullable doubles, and no property
		/// computes one from the others. A sender must supply each value it wants received. Because
		/// they are doubles, sums of many costs can carry binary rounding error.
		/// </summary>
		private double? m_dAmount;
		private double? m_dTotalAmount;
		private double? m_dCosts;
        #region Properties
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        [DataMember]
        public int? nOrderNo
        {
            get { return m_nOrderNo; }
            set { m_nOrderNo = value; }
        }
        [DataMember]
        public int? nOrderSubNo
        {
            get { return m_nOrderSubNo; }
            set { m_nOrderSubNo = value; }
        }
        [DataMember]
        public int? nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }
        [DataMember]
        public IHDEnumChargeItemClass? eChargeItemClass
        {
            get { return m_eChargeItemClass; }
            set { m_eChargeItemClass = value; }
        }
        [DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }
        [DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }
        [DataMember]
        public string strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
        [DataMember]
        public double? dAmount
        {
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }
        [DataMember]
        public double? dTotalAmount
        {
            get { return m_dTotalAmount; }
            set { m_dTotalAmount = value; }
        }
        [DataMember]
        public double? dCosts
        {
            get { return m_dCosts; }
            set { m_dCosts = value; }
        }
        #endregion
	}
	/// <summary>
	/// Serialized as repeated IHDOrderCost items, so the charges for one order arrive as separate
	/// elements sharing its order numbers.
	/// </summary>
	[CollectionDataContract]
	public class IHDOrderCostList : IHDList<IHDOrderCost>
	{
	}

	/// <summary>
	/// Holds, for a patient and visit, a stayed-in department code and name, admission and
	/// discharge times, a transferred-to department code and name, and the doctor in charge. Codes
	/// and names are stored side by side and are not derived from each other.
	/// </summary>
	[DataContract]
	public class IHDPatTransferInfo : IHDBaseInfo
	{
		#region Declarations
		private string m_strDoctorDept;
		private string m_strPatientID;
		private int? m_nVisitID;
		private string m_strDeptStayed;
		private string m_strDeptNameStayed;
        private DateTime? m_dtAdmissionDateTime;
        /// <summary>
        /// A null discharge time is just an unset value; the class draws no conclusion from it.
        /// </summary>
        private DateTime? m_dtDischargeDateTime;
		private string m_strDeptTransferedTo;
		private string m_strDeptNameTransferedTo;
		private string m_strDoctorInCharge;
		#endregion
        #region Properties
        [DataMember]
        public string strDoctorDept
        {
            get { return m_strDoctorDept; }
            set { m_strDoctorDept = value; }
        }
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        [DataMember]
        public string strDeptStayed
        {
            get { return m_strDeptStayed; }
            set { m_strDeptStayed = value; }
        }
        [DataMember]
        public string strDeptNameStayed
        {
            get { return m_strDeptNameStayed; }
            set { m_strDeptNameStayed = value; }
        }
        [DataMember]
        public DateTime? dtAdmissionDateTime
        {
            get { return m_dtAdmissionDateTime; }
            set { m_dtAdmissionDateTime = value; }
        }
        [DataMember]
        public DateTime? dtDischargeDateTime
        {
            get { return m_dtDischargeDateTime; }
            set { m_dtDischargeDateTime = value; }
        }
        [DataMember]
        public string strDeptTransferedTo
        {
            get { return m_strDeptTransferedTo; }
            set { m_strDeptTransferedTo = value; }
        }
        [DataMember]
        public string strDeptNameTransferedTo
        {
            get { return m_strDeptNameTransferedTo; }
            set { m_strDeptNameTransferedTo = value; }
        }
        [DataMember]
        public string strDoctorInCharge
        {
            get { return m_strDoctorInCharge; }
            set { m_strDoctorInCharge = value; }
        }
        #endregion
	}
	/// <summary>
	/// Collection contract; it writes repeated IHDPatTransferInfo items and nothing else.
	/// </summary>
	[CollectionDataContract]
	public class IHDPatTransferInfoList : IHDList<IHDPatTransferInfo>
	{
	}

	/// <summary>
	/// A log entry that ties a patient and visit to a ward, a department, a timestamp and an
	/// IHDEnumPatStatusChg action.
	/// </summary>
	[DataContract]
	public class IHDPatAdtLog : IHDBaseInfo
	{
		#region Declarations
		private string m_strWardCode;
		private string m_strDeptCode;
        private DateTime? m_dtLogDateTime;
		private string m_strPatientID;
		private int? m_nVisitID;
        /// <summary>
        /// The action is a nullable enum, so an entry deserialized without it holds null here
        /// rather than the enum's zero value.
        /// </summary>
        private IHDEnumPatStatusChg? m_eAction;
		#endregion

		#region Properties
		[DataMember]
		public string strWardCode
		{
			get { return m_strWardCode; }
			set { m_strWardCode = value; }
		}
		[DataMember]
		public string strDeptCode
		{
			get { return m_strDeptCode; }
			set { m_strDeptCode = value; }
		}
		[DataMember]
        public DateTime? dtLogDateTime
        {
            get { return m_dtLogDateTime; }
            set { m_dtLogDateTime = value; }
        }
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        [DataMember]
        public IHDEnumPatStatusChg? eAction
        {
            get { return m_eAction; }
            set { m_eAction = value; }
        }
		#endregion
	}

    /// <summary>
    /// Holds a patient id, source and target department codes and a transfer time. Unlike
    /// IHDPatTransferInfo it carries no nVisitID, so only strPatientID links it to the other
    /// contracts.
    /// </summary>
    [DataContract]
    public class IHDPatsInTransferring : IHDBaseInfo
    {
        private string m_strPatientID;
        private string m_strDeptTransferredFrom;
        private string m_strDeptTransferredTo;
        /// <summary>
        /// Nullable, where null means the transfer time was not supplied.
        /// </summary>
        private DateTime? m_dtTransferDateTime;
		#region Properties
		[DataMember]
		public string strPatientID
		{
			get { return m_strPatientID; }
			set { m_strPatientID = value; }
		}
		[DataMember]
		public string strDeptTransferredFrom
		{
			get { return m_strDeptTransferredFrom; }
			set { m_strDeptTransferredFrom = value; }
		}
		[DataMember]
		public string strDeptTransferredTo
		{
			get { return m_strDeptTransferredTo; }
			set { m_strDeptTransferredTo = value; }
		}
		[DataMember]
        public DateTime? dtTransferDateTime
        {
            get { return m_dtTransferDateTime; }
            set { m_dtTransferDateTime = value; }
        }
		#endregion
    }
	#endregion

}

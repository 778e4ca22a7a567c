/*
 * Models one medical order for DataContract serialization and serves as the base that
 * IHDExecuteOrder extends, so every member here also appears in execute-order messages. It holds
 * the order's identity (hospital, patient, visit, order and sub-order numbers), its content
 * (class, text, code, dosage, route, frequency), timing, staff, status, billing attributes, and
 * fields for querying and row selection. Each property is a plain pass-through with no validation,
 * and all value types are nullable. Any subset of fields can therefore be sent, and an absent
 * member stays null after deserialization.
 */
using System;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医嘱信息类
    /// </summary>
    [DataContract]
    public class IHDOrder:IHDBaseInfo
    {
        /// <summary>
        /// strOrderPerformStatus is a free string while eOrderStatus is an enum. They are stored
        /// independently, and nothing here keeps them consistent.
        /// </summary>
        private string  m_strOrderPerformStatus;
        private string  m_strHospitalID;
        private string  m_strHospitalName;
        /// <summary>
        /// nOrderNo and nOrderSubNo are separate from nQueryOrderNo and nQueryOrderSubNo, so
        /// setting one pair leaves the other untouched.
        /// </summary>
        private int?    m_nOrderNo;
        private int?    m_nOrderSubNo;
        private string  m_strPatientID;
        private int?    m_nVisitID;
        /// <summary>
        /// The enum-typed members are nullable, so an absent repeat indicator or order class stays
        /// null rather than taking the enum's zero value.
        /// </summary>
        private IHDEnumOrderRepeatIndicator? m_eRepeatIndicator;
        private IHDEnumOrderClass? m_eOrderClass;
        private string  m_strOrderText;
        private string  m_strOrderCode;
        private double? m_dDosage;
        private string  m_strDosageUnits;
        private string  m_strAdministration;
        /// <summary>
        /// The start, stop, entry and stop-order times are each a separate nullable DateTime. No
        /// ordering between them, such as start before stop, is enforced.
        /// </summary>
        private DateTime? m_dtStartDateTime;
        private DateTime? m_dtStopDateTime;
        /// <summary>
        /// nDuration and nFreqinterval are bare numbers whose units sit in strDurationUnits and
        /// strFreqintervalUnit. A value of 2 read without its matching unit string cannot be
        /// interpreted.
        /// </summary>
        private int?    m_nDuration;
        private string  m_strDurationUnits;
        private string  m_strFrequency;
        private int?    m_nFreqCounter;
        private int?    m_nFreqinterval;
        private string  m_strFreqintervalUnit;
        private string  m_strFreqDetail;
        private string  m_strPerformSchedule;
        private string  m_strPerformResult;
        private string  m_strOrderingDept;
        private string  m_strDoctor;
        private string  m_strStopDoctor;
        private string  m_strNurse;
        private string  m_strStopNurse;
        private DateTime? m_dtEnterDateTime;
        private DateTime? m_dtStopOrderDateTime;
        private IHDEnumOrderStatus? m_eOrderStatus;
        /// <summary>
        /// nDrugBillingAttr and nBillingAttr are plain nullable ints with no enum behind them, so
        /// any integer passes through unchecked.
        /// </summary>
        private int?    m_nDrugBillingAttr;
        private int?    m_nBillingAttr;
        /// <summary>
        /// The property keeps the spelling dtLastFerformDateTime, which is also the serialized
        /// member name, so both ends of a message must use that spelling.
        /// </summary>
        private DateTime? m_dtLastFerformDateTime;
        private DateTime? m_dtLastAcctingDateTime;
        private int?    m_nQueryOrderNo;
        private int?    m_nQueryOrderSubNo;
        private string m_strOrderTypeName;
        /// <summary>
        /// A nullable bool, so null, true and false are three distinct states after
        /// deserialization.
        /// </summary>
        private bool? m_bReCost;
        /// <summary>
        /// The field is named i_SelRow but the DataMember property is iSelRow. The serialized name
        /// comes from the property, so messages carry iSelRow.
        /// </summary>
        private int? i_SelRow;
        /// <summary>
        /// No DataMember here sets a Name or Order, so DataContractSerializer writes these members
        /// alphabetically under their property names, after the members of IHDBaseInfo. Renaming a
        /// property changes the message.
        /// </summary>
        [DataMember]
        public string strOrderPerformStatus { get { return m_strOrderPerformStatus; } set { m_strOrderPerformStatus = value; } }
        [DataMember]
        public string strHospitalID { get { return m_strHospitalID; } set { m_strHospitalID = value; } }
        [DataMember]
        public string strHospitalName { get { return m_strHospitalName; } set { m_strHospitalName = value; } }
        [DataMember]
        public int? nOrderNo { get { return m_nOrderNo; } set { m_nOrderNo = value; } }
        [DataMember]
        public int? nOrderSubNo { get { return m_nOrderSubNo; } set { m_nOrderSubNo = value; } }
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }
        [DataMember]
        public IHDEnumOrderRepeatIndicator? eRepeatIndicator { get { return m_eRepeatIndicator; } set { m_eRepeatIndicator = value; } }
        [DataMember]
        public IHDEnumOrderClass? eOrderClass { get { return m_eOrderClass; } set { m_eOrderClass = value; } }
        [DataMember]
        public string strOrderText { get { return m_strOrderText; } set { m_strOrderText = value; } }
        [DataMember]
        public string strOrderCode { get { return m_strOrderCode; } set { m_strOrderCode = value; } }
        [DataMember]
        public double? dDosage { get { return m_dDosage; } set { m_dDosage = value; } }
        [DataMember]
        public string strDosageUnits { get { return m_strDosageUnits; } set { m_strDosageUnits = value; } }
        [DataMember]
        public string strAdministration { get { return m_strAdministration; } set { m_strAdministration = value; } }
        [DataMember]
        public DateTime? dtStartDateTime { get { return m_dtStartDateTime; } set { m_dtStartDateTime = value; } }
        [DataMember]
        public DateTime? dtStopDateTime { get { return m_dtStopDateTime; } set { m_dtStopDateTime = value; } }
        [DataMember]
        public int? nDuration { get { return m_nDuration; } set { m_nDuration = value; } }
        [DataMember]
        public string strDurationUnits { get { return m_strDurationUnits; } set { m_strDurationUnits = value; } }
        [DataMember]
        public string strFrequency { get { return m_strFrequency; } set { m_strFrequency = value; } }
        [DataMember]
        public int? nFreqCounter { get { return m_nFreqCounter; } set { m_nFreqCounter = value; } }
        [DataMember]
        public int? nFreqinterval { get { return m_nFreqinterval; } set { m_nFreqinterval = value; } }
        [DataMember]
        public string strFreqintervalUnit { get { return m_strFreqintervalUnit; } set { m_strFreqintervalUnit = value; } }
        [DataMember]
        public string strFreqDetail { get { return m_strFreqDetail; } set { m_strFreqDetail = value; } }
        [DataMember]
        public string strPerformSchedule { get { return m_strPerformSchedule; } set { m_strPerformSchedule = value; } }
        [DataMember]
        public string strPerformResult { get { return m_strPerformResult; } set { m_strPerformResult = value; } }
        [DataMember]
        public string strOrderingDept { get { return m_strOrderingDept; } set { m_strOrderingDept = value; } }
        [DataMember]
        public string strDoctor { get { return m_strDoctor; } set { m_strDoctor = value; } }
        [DataMember]
        public string strStopDoctor { get { return m_strStopDoctor; } set { m_strStopDoctor = value; } }
        [DataMember]
        public string strNurse { get { return m_strNurse; } set { m_strNurse = value; } }
        [DataMember]
        public string strStopNurse { get { return m_strStopNurse; } set { m_strStopNurse = value; } }
        [DataMember]
        public DateTime? dtEnterDateTime { get { return m_dtEnterDateTime; } set { m_dtEnterDateTime = value; } }
        [DataMember]
        public DateTime? dtStopOrderDateTime { get { return m_dtStopOrderDateTime; } set { m_dtStopOrderDateTime = value; } }
        [DataMember]
        public IHDEnumOrderStatus? eOrderStatus { get { return m_eOrderStatus; } set { m_eOrderStatus = value; } }
        [DataMember]
        public int? nDrugBillingAttr { get { return m_nDrugBillingAttr; } set { m_nDrugBillingAttr = value; } }
        [DataMember]
        public int? nBillingAttr { get { return m_nBillingAttr; } set { m_nBillingAttr = value; } }
        [DataMember]
        public DateTime? dtLastFerformDateTime { get { return m_dtLastFerformDateTime; } set { m_dtLastFerformDateTime = value; } }
        [DataMember]
        public DateTime? dtLastAcctingDateTime { get { return m_dtLastAcctingDateTime; } set { m_dtLastAcctingDateTime = value; } }
        [DataMember]
        public int? nQueryOrderNo { get { return m_nQueryOrderNo; } set { m_nQueryOrderNo = value; } }
        [DataMember]
        public int? nQueryOrderSubNo { get { return m_nQueryOrderSubNo; } set { m_nQueryOrderSubNo = value; } }
        [DataMember]
        public string strOrderTypeName { get { return m_strOrderTypeName; } set { m_strOrderTypeName = value; } }
        [DataMember]
        public bool? bReCost { get { return m_bReCost; } set { m_bReCost = value; } }
        [DataMember]
        public int? iSelRow { get { return i_SelRow; } set { i_SelRow = value; } }
    }
}

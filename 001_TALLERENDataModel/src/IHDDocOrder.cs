/*
 * Holds one row of order data for list queries, as a serializable value object with no logic of
 * its own. Each public property reads and writes its private field directly, and every property
 * carries [DataMember]. DataContractSerializer therefore uses the property names as the wire
 * names. With no Order set, it writes this class's members in alphabetical order, after any data
 * members of IHDBaseInfo. IHDDocOrderList is the collection contract for sending many of these
 * rows at once and adds nothing to IHDList<IHDDocOrder>.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医护嘱明细类, 对应表DOC_ORDERS, 查询列表用
    /// </summary>
    [DataContract]
    public class IHDDocOrder : IHDBaseInfo
    {
        /// <summary>
        /// The backing fields have no initializers, and DataContractSerializer does not run
        /// constructors. Any member missing from incoming data, or never set by the caller, stays
        /// null.
        /// </summary>
        private string m_strPatientID;
        private int? m_nVisitID;
        /// <summary>
        /// nOrderNo and nOrderSubNo are two independent nullables. Nothing here requires both to be
        /// set, so one can hold a value while the other is null.
        /// </summary>
        private int? m_nOrderNo;
        private int? m_nOrderSubNo;
        /// <summary>
        /// The setter takes any int or null. Codes other than the one listed in the property
        /// comment are not rejected here.
        /// </summary>
        private int? m_nStartStopIndicator;
        /// <summary>
        /// dtStartDateTime and dtOrderStartDateTime are separate fields with no code linking them,
        /// so they can differ or be null on their own.
        /// </summary>
        private DateTime? m_dtStartDateTime;
        /// <summary>
        /// With a nullable enum, null means "not set". That is distinct from the enum's zero
        /// member, which is what a non-nullable enum field would default to.
        /// </summary>
        private IHDEnumOrderRepeatIndicator? m_eRepeatIndicator;
        private IHDEnumOrderClass? m_eOrderClass;
        private string m_strOrderText;
        private string m_strOrderCode;
        /// <summary>
        /// The dose is a binary double, so decimal doses such as 0.1 are stored approximately.
        /// Compare them with a tolerance, not with ==.
        /// </summary>
        private double? m_dDosage;
        private string m_strDosageUnits;
        private string m_strAdministration;
        /// <summary>
        /// Duration and its unit string are kept apart, and nothing here converts or checks the
        /// unit. Read nDuration only together with strDurationUnits.
        /// </summary>
        private int? m_nDuration;
        private string m_strDurationUnits;
        private string m_strFrequency;
        /// <summary>
        /// The frequency fields (counter, interval, interval unit, text description) are stored as
        /// given. Nothing here derives one from another or keeps them consistent.
        /// </summary>
        private int? m_nFreqCounter;
        private int? m_nFreqInterval;
        private string m_strFreqIntervalUnit;
        private string m_strFreqDetail;
        private string m_strOrderingDept;
        private string m_strDoctor;
        private string m_strNurse;
        /// <summary>
        /// Order status and perform status are separate nullable enums. Setting one never changes
        /// the other.
        /// </summary>
        private IHDEnumOrderStatus? m_eOrderStatus;
        private DateTime? m_dtEnterDateTime;
        private DateTime? m_dtProcessingDateTime;
        /// <summary>
        /// The property comment lists the codes 0 to 3, but the setter stores any int. A caller
        /// that switches on this value needs its own branch for unlisted values and for null.
        /// </summary>
        private int? m_nDrugBillingAttr;
        private int? m_nBillingAttr;
        private int? m_nOrderPrintIndicator;
        /// <summary>
        /// Both parts of the related-order reference are independent nullables. A missing relation
        /// shows up as null in both, but the class does not enforce that pairing.
        /// </summary>
        private int? m_nRelatedOrderNo;
        private int? m_nRelatedOrderSubNo;
        private DateTime? m_dtOrderStartDateTime;
        /// <summary>
        /// Like the main order number pair, the query number and sub number are separate nullables
        /// with no check that both are present.
        /// </summary>
        private int? m_nQueryOrderNo;
        private int? m_nQueryOrderSubNo;
        private string m_strRelativeNO;
        /// <summary>
        /// The print flag codes are strings, so compare against text such as "1" or "-1", not
        /// numbers. Values outside the listed codes are stored unchanged.
        /// </summary>
        private string m_strPrintFlag;
        private string m_strRelativeApplyType;
        private IHDEnumOrderPerformStatus? m_eOrderPerformStatus;
        private string m_strOrderTypeName;


        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            // Each accessor is a plain pass-through with no validation, trimming or change
            // notification. Renaming a property changes the serialized member name, which breaks
            // peers that still use the old name.
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 就诊号
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 医嘱号
        /// </summary>
        [DataMember]
        public int? nOrderNo
        {
            get { return m_nOrderNo; }
            set { m_nOrderNo = value; }
        }
        /// <summary>
        /// 医嘱序号
        /// </summary>
        [DataMember]
        public int? nOrderSubNo
        {
            get { return m_nOrderSubNo; }
            set { m_nOrderSubNo = value; }
        }
        /// <summary>
        /// 停止医嘱序号, 1为医嘱自由停止
        /// </summary>
        [DataMember]
        public int? nStartStopIndicator
        {
            get { return m_nStartStopIndicator; }
            set { m_nStartStopIndicator = value; }
        }
        /// <summary>
        /// 开始日期时间
        /// </summary>
        [DataMember]
        public DateTime? dtStartDateTime
        {
            get { return m_dtStartDateTime; }
            set { m_dtStartDateTime = value; }
        }
        /// <summary>
        /// 重复类型
        /// </summary>
        [DataMember]
        public IHDEnumOrderRepeatIndicator? eRepeatIndicator
        {
            // Serialization of this nullable enum follows the contract of
            // IHDEnumOrderRepeatIndicator.
            get { return m_eRepeatIndicator; }
            set { m_eRepeatIndicator = value; }
        }
        /// <summary>
        /// 医嘱类型
        /// </summary>
        [DataMember]
        public IHDEnumOrderClass? eOrderClass
        {
            get { return m_eOrderClass; }
            set { m_eOrderClass = value; }
        }
        /// <summary>
        /// 医嘱文本
        /// </summary>
        [DataMember]
        public string strOrderText
        {
            get { return m_strOrderText; }
            set { m_strOrderText = value; }
        }
        /// <summary>
        /// 医嘱代码
        /// </summary>
        [DataMember]
        public string strOrderCode
        {
            get { return m_strOrderCode; }
            set { m_strOrderCode = value; }
        }
        /// <summary>
        /// 剂量
        /// </summary>
        [DataMember]
        public double? dDosage
        {
            // A null dose stays null through serialization and is not turned into 0.
            get { return m_dDosage; }
            set { m_dDosage = value; }
        }
        /// <summary>
        /// 剂量单位, 医嘱常量
        /// </summary>
        [DataMember]
        public string strDosageUnits
        {
            get { return m_strDosageUnits; }
            set { m_strDosageUnits = value; }
        }
        /// <summary>
        /// 用药途径
        /// </summary>
        [DataMember]
        public string strAdministration
        {
            get { return m_strAdministration; }
            set { m_strAdministration = value; }
        }
        /// <summary>
        /// 时长, 当医嘱重复类型为长期时，可以做为摆药的天数
        /// </summary>
        [DataMember]
        public int? nDuration
        {
            get { return m_nDuration; }
            set { m_nDuration = value; }
        }
        /// <summary>
        /// 时长单位, 医嘱常量
        /// </summary>
        [DataMember]
        public string strDurationUnits
        {
            get { return m_strDurationUnits; }
            set { m_strDurationUnits = value; }
        }
        /// <summary>
        /// 频次, 一般为：每日1次等
        /// </summary>
        [DataMember]
        public string strFrequency
        {
            get { return m_strFrequency; }
            set { m_strFrequency = value; }
        }
        /// <summary>
        /// 频率计数
        /// </summary>
        [DataMember]
        public int? nFreqCounter
        {
            get { return m_nFreqCounter; }
            set { m_nFreqCounter = value; }
        }
        /// <summary>
        /// 频率时长
        /// </summary>
        [DataMember]
        public int? nFreqInterval
        {
            get { return m_nFreqInterval; }
            set { m_nFreqInterval = value; }
        }
        /// <summary>
        /// 频率时长单位
        /// </summary>
        [DataMember]
        public string strFreqIntervalUnit
        {
            get { return m_strFreqIntervalUnit; }
            set { m_strFreqIntervalUnit = value; }
        }
        /// <summary>
        /// 频率描述
        /// </summary>
        [DataMember]
        public string strFreqDetail
        {
            get { return m_strFreqDetail; }
            set { m_strFreqDetail = value; }
        }
        /// <summary>
        /// 开立医嘱科室
        /// </summary>
        [DataMember]
        public string strOrderingDept
        {
            get { return m_strOrderingDept; }
            set { m_strOrderingDept = value; }
        }
        /// <summary>
        /// 开立医嘱医生代码
        /// </summary>
        [DataMember]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }
        /// <summary>
        /// 执行医嘱护士代码
        /// </summary>
        [DataMember]
        public string strNurse
        {
            get { return m_strNurse; }
            set { m_strNurse = value; }
        }
        /// <summary>
        /// 医嘱状态
        /// </summary>
        [DataMember]
        public IHDEnumOrderStatus? eOrderStatus
        {
            // A status of null is a valid state here. Code that reads eOrderStatus.Value without
            // checking HasValue throws InvalidOperationException.
            get { return m_eOrderStatus; }
            set { m_eOrderStatus = value; }
        }
        /// <summary>
        /// 录入时间
        /// </summary>
        [DataMember]
        public DateTime? dtEnterDateTime
        {
            get { return m_dtEnterDateTime; }
            set { m_dtEnterDateTime = value; }
        }
        /// <summary>
        /// 执行时间
        /// </summary>
        [DataMember]
        public DateTime? dtProcessingDateTime
        {
            get { return m_dtProcessingDateTime; }
            set { m_dtProcessingDateTime = value; }
        }
        /// <summary>
        /// 医技申请项目执行后暂不计费标志, 药品申请单暂不计费标志,急诊抢救后续医嘱标记:0不暂计费而且需要打印运行后不止一号,1暂不计费,2-药品已计费（包括出已经计费的包装），3-药品暂不计费
        /// </summary>
        [DataMember]
        public int? nDrugBillingAttr
        {
            // The int code passes through untouched. Its meaning comes only from the property
            // comment, not from any enum.
            get { return m_nDrugBillingAttr; }
            set { m_nDrugBillingAttr = value; }
        }
        /// <summary>
        /// 计费属性
        /// </summary>
        [DataMember]
        public int? nBillingAttr
        {
            get { return m_nBillingAttr; }
            set { m_nBillingAttr = value; }
        }
        /// <summary>
        /// 打印标记
        /// </summary>
        [DataMember]
        public int? nOrderPrintIndicator
        {
            get { return m_nOrderPrintIndicator; }
            set { m_nOrderPrintIndicator = value; }
        }
        /// <summary>
        /// 关联医嘱号
        /// </summary>
        [DataMember]
        public int? nRelatedOrderNo
        {
            get { return m_nRelatedOrderNo; }
            set { m_nRelatedOrderNo = value; }
        }
        /// <summary>
        /// 关联医嘱序号
        /// </summary>
        [DataMember]
        public int? nRelatedOrderSubNo
        {
            get { return m_nRelatedOrderSubNo; }
            set { m_nRelatedOrderSubNo = value; }
        }
        /// <summary>
        /// 医嘱开始时间
        /// </summary>
        [DataMember]
        public DateTime? dtOrderStartDateTime
        {
            get { return m_dtOrderStartDateTime; }
            set { m_dtOrderStartDateTime = value; }
        }
        /// <summary>
        /// 检验项目查询医嘱号
        /// </summary>
        [DataMember]
        public int? nQueryOrderNo
        {
            get { return m_nQueryOrderNo; }
            set { m_nQueryOrderNo = value; }
        }
        /// <summary>
        /// 查询医嘱序号
        /// </summary>
        [DataMember]
        public int? nQueryOrderSubNo
        {
            get { return m_nQueryOrderSubNo; }
            set { m_nQueryOrderSubNo = value; }
        }
        /// <summary>
        /// 申请检查的病例号
        /// </summary>
        [DataMember]
        public string strRelativeNO
        {
            get { return m_strRelativeNO; }
            set { m_strRelativeNO = value; }
        }
        /// <summary>
        /// 打印申请单时盖章标志='-1' 可以重新打印 ='0'外科撤销 '1'已打印'20'介入不能打印申请单
        /// </summary>
        [DataMember]
        public string strPrintFlag
        {
            // An empty string and null are different values here. Neither is treated as one of the
            // listed codes.
            get { return m_strPrintFlag; }
            set { m_strPrintFlag = value; }
        }
        /// <summary>
        /// 关联检查申请单类别
        /// </summary>
        [DataMember]
        public string strRelativeApplyType
        {
            get { return m_strRelativeApplyType; }
            set { m_strRelativeApplyType = value; }
        }
        /// <summary>
        /// 医嘱执行状态
        /// </summary>
        [DataMember]
        public IHDEnumOrderPerformStatus? eOrderPerformStatus
        {
            // Like eOrderStatus, this needs a HasValue check before reading .Value.
            get { return m_eOrderPerformStatus; }
            set { m_eOrderPerformStatus = value; }
        }
        /// <summary>
        /// 项目类型
        /// </summary>
        [DataMember]
        public string strOrderTypeName
        {
            get { return m_strOrderTypeName; }
            set { m_strOrderTypeName = value; }
        }
    }

    /// <summary>
    /// 医嘱记录列表, 表DOC_ORDERS
    /// </summary>
    [CollectionDataContract]
    public class IHDDocOrderList : IHDList<IHDDocOrder>
    {

    }
}

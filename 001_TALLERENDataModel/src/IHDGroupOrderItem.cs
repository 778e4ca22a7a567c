/*
 * Holds one item of a shared order group as a serializable value object. It repeats the order
 * fields of IHDDocOrder that describe what is ordered: repeat type, class, text, code, dosage,
 * route, frequency and duration. It leaves out patient, visit, staff, status and time data. Items
 * are tied to their group only by strGroupOrderID matching IHDGroupOrder.strGroupOrderID, and
 * nothing here checks that link. IHDGroupOrderItemList sends items as a collection contract over
 * IHDList<IHDGroupOrderItem>.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 同用医嘱项目明细类, 对应表SOC_BSE_GROUP_ORDER_ITEM
    /// </summary>
    [DataContract]
    public class IHDGroupOrderItem : IHDBaseInfo
    {
        /// <summary>
        /// This is the only field linking an item to its group. An item with a null or unmatched ID
        /// has no group, as far as this class is concerned.
        /// </summary>
        private string m_strGroupOrderID;
        /// <summary>
        /// nItemNo and nItemSubNo are independent nullables. The class does not enforce uniqueness
        /// of the pair within a group.
        /// </summary>
        private int? m_nItemNo;
        private int? m_nItemSubNo;
        /// <summary>
        /// These nullable enums use the same enum types as IHDDocOrder. An item's values can be
        /// copied across without conversion, as long as both sides use the same enum definitions.
        /// </summary>
        private IHDEnumOrderRepeatIndicator? m_eRepeatIndicator;
        private IHDEnumOrderClass? m_eOrderClass;
        private string m_strOrderText;
        private string m_strOrderCode;
        /// <summary>
        /// The dose is a double, so decimal doses such as 0.1 are stored approximately and should
        /// be compared with a tolerance.
        /// </summary>
        private double? m_dDosage;
        private string m_strDosageUnits;
        private string m_strAdministration;
        /// <summary>
        /// The frequency text and the numeric counter and interval are stored side by side. Nothing
        /// here keeps them in agreement.
        /// </summary>
        private string m_strFrequency;
        private int? m_nFreqCounter;
        private int? m_nFreqInterval;
        private string m_strFreqIntervalUnit;
        private string m_strFreqDetail;
        /// <summary>
        /// Duration appears after frequency here and before it in IHDDocOrder. Declaration order
        /// does not matter, because with no Order set the serializer writes members alphabetically.
        /// </summary>
        private int? m_nDuration;
        private string m_strDurationUnits;

        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        public string strGroupOrderID
        {
            // Each accessor stores exactly what it is given. The property names are the serialized
            // names, so renaming one breaks peers that expect the old name.
            get { return m_strGroupOrderID; }
            set { m_strGroupOrderID = value; }
        }
        /// <summary>
        /// 医嘱号
        /// </summary>
        [DataMember]
        public int? nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }
        /// <summary>
        /// 医嘱序号
        /// </summary>
        [DataMember]
        public int? nItemSubNo
        {
            get { return m_nItemSubNo; }
            set { m_nItemSubNo = value; }
        }
        /// <summary>
        /// 重复类型
        /// </summary>
        [DataMember]
        public IHDEnumOrderRepeatIndicator? eRepeatIndicator
        {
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
            // A null dose survives serialization as null rather than becoming 0.
            get { return m_dDosage; }
            set { m_dDosage = value; }
        }
        /// <summary>
        /// 剂量单位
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
        /// 时长
        /// </summary>
        [DataMember]
        public int? nDuration
        {
            // Duration is an int? with no range check. Negative or zero values are stored as
            // given.
            get { return m_nDuration; }
            set { m_nDuration = value; }
        }
        /// <summary>
        /// 时长单位
        /// </summary>
        [DataMember]
        public string strDurationUnits
        {
            get { return m_strDurationUnits; }
            set { m_strDurationUnits = value; }
        }
    }

    /// <summary>
    /// 常用医嘱的项目记录列表, 表SOC_BSE_GROUP_ORDER_ITEM
    /// </summary>
    [CollectionDataContract]
    public class IHDGroupOrderItemList : IHDList<IHDGroupOrderItem>
    {

    }
}

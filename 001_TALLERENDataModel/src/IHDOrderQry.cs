/*
 * Gathers the criteria for an order search: lists of statuses, classes, repeat indicators and
 * billing attributes, an order-text filter, a start-time range, a performed flag and a list of
 * order-number pairs. The list members start as empty collections and the scalar members as null.
 * IHDEnumBillingAttrList wraps billing attribute values as a collection data contract.
 * IHDAllDocOrderList holds IHDDocOrder items directly in a List<T> instead of deriving from
 * IHDList.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医嘱查询类。用于查询患者就诊下最重要的一些信息
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDOrderQry : IHDBaseInfo
    {
        /// <summary>
        /// These initializers give new objects empty lists. DataContractSerializer skips field
        /// initializers when it rebuilds an instance, so a list left out of an incoming message
        /// arrives as null.
        /// </summary>
        private IHDOrderStatusList m_clsListOrderStatus = new IHDOrderStatusList();
        private IHDOrderClassList m_clsListOrderClass = new IHDOrderClassList();
        /// <summary>
        /// This list uses an e prefix, while IHDDocOrderQry names the same list type
        /// clsListRepeatIndicator. The serialized member names differ in the same way.
        /// </summary>
        private IHDOrderRepeatIndicatorList m_eListRepeatIndicator = new IHDOrderRepeatIndicatorList();
        private string m_strOrderText = null;
        /// <summary>
        /// The From and To bounds are independent nullable values. Either one can be set without
        /// the other, and nothing here checks which one comes first.
        /// </summary>
        private Nullable<DateTime> m_dtStartDateTimeFrom = null;
        private Nullable<DateTime> m_dtStartDateTimeTo = null;
        private IHDEnumBillingAttrList m_clsListBillingAttr = new IHDEnumBillingAttrList();
        /// <summary>
        /// Nullable&lt;Boolean&gt; has three states: null, true and false. Leaving it null is
        /// distinct from setting it to false.
        /// </summary>
        private Nullable<Boolean> m_bHasLastPerformDateTime = null;
        private IHDOrderNoAndOrderSubNoList m_clsListOrderNoAndOrderSubNo = new IHDOrderNoAndOrderSubNoList();

        /// <summary>
        /// 医嘱状态
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IHDOrderStatusList clsListOrderStatus
        {
            get { return m_clsListOrderStatus; }
            set { m_clsListOrderStatus = value; }
        }
        /// <summary>
        /// 医嘱类型
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IHDOrderClassList clsListOrderClass 
        {
            get { return m_clsListOrderClass; }
            set { m_clsListOrderClass = value; }
        }
        /// <summary>
        /// 医嘱重复标志
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IHDOrderRepeatIndicatorList eListRepeatIndicator
        {
            get { return m_eListRepeatIndicator; }
            set { m_eListRepeatIndicator = value; }
        }
        /// <summary>
        /// 医嘱文本
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOrderText
        {
            get { return m_strOrderText; }
            set { m_strOrderText = value; }
        }
        /// <summary>
        /// 医嘱开始日期时间区间的From
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<DateTime> dtStartDateTimeFrom
        {
            get { return m_dtStartDateTimeFrom; }
            set { m_dtStartDateTimeFrom = value; }
        }
        /// <summary>
        /// 医嘱开始日期时间区间的To
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<DateTime> dtStartDateTimeTo
        {
            get { return m_dtStartDateTimeTo; }
            set { m_dtStartDateTimeTo = value; }
        }
        /// <summary>
        /// 医嘱计费属性
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IHDEnumBillingAttrList clsListBillingAttr
        {
            get { return m_clsListBillingAttr; }
            set { m_clsListBillingAttr = value; }
        }
        /// <summary>
        /// 医嘱是否已执行标志
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<Boolean> bHasLastPerformDateTime
        {
            get { return m_bHasLastPerformDateTime; }
            set { m_bHasLastPerformDateTime = value; }
        }
        /// <summary>
        /// OrderNoAndSubNo 列表
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IHDOrderNoAndOrderSubNoList clsListOrderNoAndOrderSubNo
        {
            get { return m_clsListOrderNoAndOrderSubNo; }
            set { m_clsListOrderNoAndOrderSubNo = value; }
        }
    }

    /// <summary>
    /// A collection of IHDEnumBillingAttr items. It is the type of clsListBillingAttr above.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDEnumBillingAttrList : IHDList<IHDEnumBillingAttr>
    {

    }

    /// <summary>
    /// 医嘱中各种类型医嘱集合类
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDAllDocOrderList : System.Collections.Generic.List<IHDDocOrder>
    {

    }
}

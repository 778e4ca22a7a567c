/*
 * Extends the order contract with a patient name, bed label and billing time, so each item in
 * IHDExecuteOrderList carries every IHDOrder data member plus these three. DataContractSerializer
 * writes the inherited members before these.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 待执行医嘱信息类
    /// </summary>
    [DataContract]
    public class IHDExecuteOrder:IHDOrder
    {
        private string m_strName;
        private string m_strBedLabel;
        /// <summary>
        /// Nullable, so a missing billing time deserializes as null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? m_dtBillingDateTime;
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }
        [DataMember]
        public string strBedLabel { get { return m_strBedLabel; } set { m_strBedLabel = value; } }
        [DataMember]
        public DateTime? dtBillingDateTime { get { return m_dtBillingDateTime; } set { m_dtBillingDateTime = value; } }
    }
    /// <summary>
    /// 待执行医嘱信息集合
    /// </summary>
    [CollectionDataContract]
    public class IHDExecuteOrderList : IHDList<IHDExecuteOrder>
    {
    }
}

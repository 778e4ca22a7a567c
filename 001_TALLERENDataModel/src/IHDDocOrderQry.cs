/*
 * Bundles the criteria for an order query on one patient visit. It holds lists of repeat
 * indicators, order classes and statuses, two lists of order-number pairs, a start/stop indicator,
 * patient and visit identifiers, two serial numbers and a boolean flag. The list members start as
 * empty collections, so a caller can add criteria straight away. The scalar members start as null,
 * or false for the flag. Every member is a data member, so the full set of criteria is serialized
 * as one object.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医嘱查询类。用于查询患者就诊下最重要的一些信息
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDDocOrderQry : IHDBaseInfo
    {
        /// <summary>
        /// These initializers run only for objects created with new. DataContractSerializer builds
        /// instances without running field initializers or constructors, so after deserialization
        /// any list missing from the message is null rather than empty.
        /// </summary>
        private IHDOrderRepeatIndicatorList m_clsListRepeatIndicator = new IHDOrderRepeatIndicatorList();  
        private IHDOrderClassList m_clsListOrderClass = new IHDOrderClassList();
        private IHDOrderStatusList m_clsListOrderStatus = new IHDOrderStatusList();
        private Nullable<Int32> m_nStartStopIndicator = null;
        /// <summary>
        /// The two order-number lists share a type but are separate fields. Adding a pair to one
        /// leaves the other unchanged.
        /// </summary>
        private IHDOrderNoAndOrderSubNoList m_clsListOrderNoAndOrderSubNo = new IHDOrderNoAndOrderSubNoList();
        private IHDOrderNoAndOrderSubNoList m_clsListRelatedOrderNoAndOrderSubNo = new IHDOrderNoAndOrderSubNoList();
        /// <summary>
        /// Defaults to false, so a caller must set it to true explicitly.
        /// </summary>
        private bool m_blnCheckApply = false;

        /// <summary>
        /// 医嘱重复标志
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IHDOrderRepeatIndicatorList clsListRepeatIndicator
        {
            get { return m_clsListRepeatIndicator; }
            // The setter replaces the whole list instance and accepts null. After that, the getter
            // returns null instead of an empty list.
            set { m_clsListRepeatIndicator = value; }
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
        /// 医嘱状态
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IHDOrderStatusList clsListOrderStatus
        {
            get { return m_clsListOrderStatus; }
            set { m_clsListOrderStatus = value; }
        }
        /// <summary>
        /// 停止医嘱的执行指针
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<Int32> nStartStopIndicator
        {
            get { return m_nStartStopIndicator; }
            set { m_nStartStopIndicator = value; }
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
        /// <summary>
        /// RelatedOrderNoAndSubNo 列表
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IHDOrderNoAndOrderSubNoList clsListRelatedOrderNoAndOrderSubNo
        {
            get { return m_clsListRelatedOrderNoAndOrderSubNo; }
            set { m_clsListRelatedOrderNoAndOrderSubNo = value; }
        }
        /// <summary>
        /// 如果BASE64字符串中没有找到开单医生的手写签名，并且本字段设为true，
        /// 则查询条件会带上AttendingDoctorId 的值，以查找医生手写签名文件
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool blnCheckApply
        {
            get { return m_blnCheckApply; }
            set { m_blnCheckApply = value; }
        }

        /// <summary>
        /// These four criteria are declared after the properties above but serialize the same way.
        /// Each one starts as null, meaning it has not been set.
        /// </summary>
        private string m_strPatientID = null;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private Nullable<Int32> m_nVisitID = null;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<Int32> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        /// <summary>
        /// The serial numbers are Int64, wider than the Int32 visit number. Because they are
        /// nullable, zero remains a usable value that is distinct from not set.
        /// </summary>
        private Nullable<Int64> m_lSerialNo = null;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<Int64> lSerialNo
        {
            get { return m_lSerialNo; }
            set { m_lSerialNo = value; }
        }

        private Nullable<Int64> m_lRelatedOrderSerialNo = null;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<Int64> lRelatedOrderSerialNo
        {
            get { return m_lRelatedOrderSerialNo; }
            set { m_lRelatedOrderSerialNo = value; }
        }
    }
}

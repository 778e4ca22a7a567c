/*
 * Serializable line item for a planned operation, holding a nullable sequence number and the
 * operation text, with a collection type used by the operation booking record.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 拟手术数据模型
    /// </summary>
    [DataContract]
    public class IHDOperationAppoint : IHDBaseInfo
    {
        int? m_nItemNo;
        string m_strOperation;

        /// <summary>
        /// 序号
        /// </summary>
        [DataMember]
        public int? nItemNo { get { return m_nItemNo; } set { m_nItemNo = value; } }

        /// <summary>
        /// 拟手术
        /// </summary>
        [DataMember]
        public string strOperation { get { return m_strOperation; } set { m_strOperation = value; } }
    }

    [CollectionDataContract]
    public class IHDOperationAppointList : IHDList<IHDOperationAppoint> { }
}

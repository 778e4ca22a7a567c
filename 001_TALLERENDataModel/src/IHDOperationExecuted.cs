/*
 * Serializable line item for an operation already performed. It is shaped exactly like the
 * planned-operation item but is a separate contract type with its own collection type.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 已施行数据模型
    /// </summary>
    [DataContract]
    public class IHDOperationExecuted : IHDBaseInfo
    {
        int? m_nItemNo;
        string m_strOperation;

        /// <summary>
        /// 序号
        /// </summary>
        [DataMember]
        public int? nItemNo { get { return m_nItemNo; } set { m_nItemNo = value; } }

        /// <summary>
        /// 已施行
        /// </summary>
        [DataMember]
        public string strOperation { get { return m_strOperation; } set { m_strOperation = value; } }
    }

    [CollectionDataContract]
    public class IHDOperationExecutedList : IHDList<IHDOperationExecuted> { }
}

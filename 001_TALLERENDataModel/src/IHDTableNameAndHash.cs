/*
 * Pairs a table name with a hash string as a data contract. The hash is held as text with no
 * format check, and nothing here computes or verifies it, so the producer and the consumer must
 * agree on how it is made.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--表名和Hash码列表
    /// </summary>
    [DataContract]
    public class IHDTableNameAndHash : IHDBaseInfo
    {
        #region 私有成员
        private string m_strTableName;/// <summary>
        /// 表名
        /// </summary>
        [DataMember]
        public string strTableName
        {
            get
            {
                return m_strTableName;
            }
            set
            {
                m_strTableName = value;
            }
        }
        private string m_strHashCode;/// <summary>
        /// Hash码
        /// </summary>
        [DataMember]
        public string strHashCode
        {
            get
            {
                return m_strHashCode;
            }
            set
            {
                m_strHashCode = value;
            }
        }
        #endregion
    }
}

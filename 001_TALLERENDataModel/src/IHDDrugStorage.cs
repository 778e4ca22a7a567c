/*
 * Describes one drug store or pharmacy as a data contract: its code, name and type, and the code
 * of the store above it. The parent link is only a code string, not an object reference, so
 * building the hierarchy means matching strUpperStorageCode against the strStorageCode of other
 * entries.
 */
using System.Runtime.Serialization; 

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--药库药房表
    /// </summary>
    [DataContract]
    public class IHDDrugStorage : IHDBaseInfo
    {
        #region 成员变量
        private string m_strStorageCode;
        /// <summary>
        /// 药库药房代码
        /// </summary>
        [DataMember]
        public string strStorageCode
        {
            get
            {
                return m_strStorageCode;
            }
            set
            {
                m_strStorageCode = value;
            }
        }
        private string m_strStorageName;
        /// <summary>
        /// 药库药房名称
        /// </summary>
        [DataMember]
        public string strStorageName
        {
            get
            {
                return m_strStorageName;
            }
            set
            {
                m_strStorageName = value;
            }
        }
        private string m_strStorageType;
        /// <summary>
        /// 药库药房类型
        /// </summary>
        [DataMember]
        public string strStorageType
        {
            get
            {
                return m_strStorageType;
            }
            set
            {
                m_strStorageType = value;
            }
        }
        /// <summary>
        /// A null value and a code with no matching entry are both accepted here, so a top-level
        /// store and a dangling reference look the same to this class.
        /// </summary>
        private string m_strUpperStorageCode;
        /// <summary>
        /// 上级药库药房代码
        /// </summary>
        [DataMember]
        public string strUpperStorageCode
        {
            get
            {
                return m_strUpperStorageCode;
            }
            set
            {
                m_strUpperStorageCode = value;
            }
        }
        #endregion
    }
}

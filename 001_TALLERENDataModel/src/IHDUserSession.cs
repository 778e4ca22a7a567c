/*
 * Defines a serializable session row holding a 64-bit session identifier, a verification string
 * and a creation time, each nullable behind a [DataMember] get/set property.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 会话表数据
    /// </summary>
    [DataContract]
    public class IHDUserSession : IHDBaseInfo
    {
        private long? m_lSessionId;
        /// <summary>
        /// Stored and returned unchanged; this class does not generate, compare or expire the
        /// value.
        /// </summary>
        private string m_strVerifyData;
        /// <summary>
        /// Nullable, so a session without a recorded creation time holds null.
        /// </summary>
        private DateTime? m_dtCreateDate;

        /// <summary>
        /// 会话标识，主键
        /// </summary>
        [DataMember]
        public long? lSessionId
        {
            get { return m_lSessionId; }
            set { m_lSessionId = value; }
        }
        /// <summary>
        /// 验证数据，防止会话ID被模仿
        /// </summary>
        [DataMember]
        public string strVerifyData
        {
            get { return m_strVerifyData; }
            set { m_strVerifyData = value; }
        }
        /// <summary>
        /// 会话创建时间
        /// </summary>
        [DataMember]
        public DateTime? dtCreateDate
        {
            get { return m_dtCreateDate; }
            set { m_dtCreateDate = value; }
        }
    }
}

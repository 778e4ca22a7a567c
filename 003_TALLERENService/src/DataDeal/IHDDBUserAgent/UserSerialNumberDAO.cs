/*
 * Hands out login session numbers drawn from a database sequence.
 */
using NHibernate;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserSerialNumberDAO：数据访问
    /// </summary>
    public class UserSerialNumberDAO : DAOBase
    {
        public UserSerialNumberDAO(ISession session) : base(session) { }

        /// <summary>
        /// 新的登录会话号，取自序列 user_session_id_seq
        /// </summary>
        public int FetchNewSessionId(ref long lSessionId)
        {
            lSessionId = NextVal("user_session_id_seq");
            // Returns a fixed 1, not a row count; every call consumes a new sequence value.
            return 1;
        }
    }
}

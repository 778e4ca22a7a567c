/*
 * Validates session requests before handing them to UserSessionDAO; lookups and deletes are keyed
 * by the session number, and delete runs without any check.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserSessionRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class UserSessionRule : RulesBase<UserSessionDAO, UserSessionValidater>
    {
        public UserSessionRule(UserSessionDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 记登录会话，会话号必填
        /// </summary>
        public int InsertUserSession(IHDUserSession clsUserSession)
        {
            m_clsValidate.CheckRequired(clsUserSession, "clsUserSession");
            // The object itself is checked first, since reading lSessionId from a null object
            // would fail before any check could report it.
            m_clsValidate.CheckRequired(clsUserSession.lSessionId, "clsUserSession.lSessionId");
            return m_clsDAO.InsertUserSession(clsUserSession);
        }

        /// <summary>
        /// 读登录会话
        /// </summary>
        public int GetUserSession(long lSessionId, ref IHDUserSession clsUserSession)
        {
            // Required because the DAO writes the found row into this object rather than creating
            // one.
            m_clsValidate.CheckRequired(clsUserSession, "clsUserSession");
            return m_clsDAO.GetUserSession(lSessionId, ref clsUserSession);
        }

        /// <summary>
        /// 删除登录会话
        /// </summary>
        public int DeleteUserSession(long lSessionId)
        {
            return m_clsDAO.DeleteUserSession(lSessionId);
        }
    }
}

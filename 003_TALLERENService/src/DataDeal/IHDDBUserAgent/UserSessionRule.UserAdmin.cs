using TALLEREN.DataModel;

namespace DataDeal.IHDDBUserAgent
{
    public partial class UserSessionRule
    {
        /// <summary>
        /// 记登录会话，会话号必填
        /// </summary>
        public int InsertUserSession(IHDUserSession clsUserSession)
        {
            m_clsValidate.CheckRequired(clsUserSession, "clsUserSession");
            m_clsValidate.CheckRequired(clsUserSession.lSessionId, "clsUserSession.lSessionId");
            return m_clsDAO.InsertUserSession(clsUserSession);
        }

        /// <summary>
        /// 读登录会话
        /// </summary>
        public int GetUserSession(long lSessionId, ref IHDUserSession clsUserSession)
        {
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

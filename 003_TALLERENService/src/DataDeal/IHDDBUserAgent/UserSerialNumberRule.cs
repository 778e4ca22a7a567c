/*
 * Passes session number requests straight to UserSerialNumberDAO with no validation; the new
 * number comes back through the ref argument and the return is the DAO's fixed 1.
 */
namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserSerialNumberRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class UserSerialNumberRule : RulesBase<UserSerialNumberDAO, UserSerialNumberValidater>
    {
        public UserSerialNumberRule(UserSerialNumberDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新的登录会话号
        /// </summary>
        public int FetchNewSessionId(ref long lSessionId)
        {
            return m_clsDAO.FetchNewSessionId(ref lSessionId);
        }
    }
}

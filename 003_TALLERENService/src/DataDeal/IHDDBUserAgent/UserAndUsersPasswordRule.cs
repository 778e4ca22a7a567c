/*
 * Checks login credentials: only the account is validated as required, then account, password and
 * the caller's ID slot go to UserAndUsersPasswordDAO, whose matched-row count is returned.
 */
namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserAndUsersPasswordRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class UserAndUsersPasswordRule : RulesBase<UserAndUsersPasswordDAO, UserAndUsersPasswordValidater>
    {
        public UserAndUsersPasswordRule(UserAndUsersPasswordDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 验证帐户密码并取用户ID，帐户必填
        /// </summary>
        public int GetUserIdByDBUsers(string strDBUser, string strPwd, ref string strUserID)
        {
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            return m_clsDAO.GetUserIdByDBUsers(strDBUser, strPwd, ref strUserID);
        }
    }
}

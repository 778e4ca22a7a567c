/*
 * Changes a password: the account and the new password are both checked as required before
 * UsersPasswordDAO runs the update, and its changed-row count is returned.
 */
namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersPasswordRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class UsersPasswordRule : RulesBase<UsersPasswordDAO, UsersPasswordValidater>
    {
        public UsersPasswordRule(UsersPasswordDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 改密码，帐户和新密码必填
        /// </summary>
        public int ChangePwd(string strDBUser, string strPwd)
        {
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            m_clsValidate.CheckRequired(strPwd, "strPwd");
            return m_clsDAO.ChangePwd(strDBUser, strPwd);
        }
    }
}

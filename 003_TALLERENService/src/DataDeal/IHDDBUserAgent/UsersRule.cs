/*
 * Resolves an account to a user ID behind IUsersRule, checking the account before asking UsersDAO.
 */
namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class UsersRule : RulesBase<UsersDAO, UsersValidater>, IUsersRule
    {
        public UsersRule(UsersDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由接口形式的 DAO 与校验对象建立
        /// </summary>
        public UsersRule(IUsersDAO clsDAO, IUsersValidater clsValidate) : base((UsersDAO)clsDAO)
        {
            // Both arguments are cast to the concrete UsersDAO and UsersValidater types, here and
            // in the base call, so any other implementation of the interfaces throws
            // InvalidCastException.
            SetValidate((UsersValidater)clsValidate);
        }

        /// <summary>
        /// 帐户的用户ID，帐户必填
        /// </summary>
        public int GetUserIdByDBUser(string strDBUser, ref string strUserID)
        {
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            return m_clsDAO.GetUserIdByDBUser(strDBUser, ref strUserID);
        }
    }
}

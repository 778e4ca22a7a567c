namespace DataDeal.IHDDBUserAgent
{
    public partial class UserAndUsersPasswordRule
    {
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

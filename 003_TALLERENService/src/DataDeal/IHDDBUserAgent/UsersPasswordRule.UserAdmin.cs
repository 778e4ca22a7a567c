namespace DataDeal.IHDDBUserAgent
{
    public partial class UsersPasswordRule
    {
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

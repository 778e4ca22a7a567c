namespace DataDeal.IHDDBUserAgent
{
    public partial class UsersRule
    {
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

namespace DataDeal.IHDUserAdmin
{
    public partial class UsersRules
    {
        /// <summary>
        /// 数据库用户所属科室，用户必填
        /// </summary>
        public int GetUserDept(string strDBUser, ref string strDeptCode)
        {
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            return m_clsDAO.GetUserDept(strDBUser, ref strDeptCode);
        }
    }
}

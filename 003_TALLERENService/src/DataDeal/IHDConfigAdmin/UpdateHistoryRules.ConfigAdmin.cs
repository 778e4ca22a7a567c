namespace DataDeal.IHDConfigAdmin
{
    public partial class UpdateHistoryRules
    {
        /// <summary>
        /// 记升级结果，程序名和新版本必填
        /// </summary>
        public int InsertUpdateHistory(string strAppName, string strClientIP, string strOldVer, string strNewVer)
        {
            m_clsValidate.CheckRequired(strAppName, "strAppName");
            m_clsValidate.CheckRequired(strNewVer, "strNewVer");
            return m_clsDAO.InsertUpdateHistory(strAppName, strClientIP, strOldVer, strNewVer);
        }
    }
}

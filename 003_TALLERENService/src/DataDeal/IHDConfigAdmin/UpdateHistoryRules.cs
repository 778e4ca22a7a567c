/*
 * Records a client upgrade after requiring the app name and the new version through CheckRequired.
 */
namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// UpdateHistoryRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class UpdateHistoryRules : RulesBase<UpdateHistoryDAO, UpdateHistoryValidate>
    {
        public UpdateHistoryRules(UpdateHistoryDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 记升级结果，程序名和新版本必填
        /// </summary>
        public int InsertUpdateHistory(string strAppName, string strClientIP, string strOldVer, string strNewVer)
        {
            m_clsValidate.CheckRequired(strAppName, "strAppName");
            m_clsValidate.CheckRequired(strNewVer, "strNewVer");
            // Client IP and old version are not checked and go to the DAO as given, so either may
            // be null.
            return m_clsDAO.InsertUpdateHistory(strAppName, strClientIP, strOldVer, strNewVer);
        }
    }
}

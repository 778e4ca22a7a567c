/*
 * Checks that the query and the result list are given before AppUpdateInfoDAO fills the list.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class AppUpdateInfoRules : RulesBase<AppUpdateInfoDAO, AppUpdateInfoValidate>
    {
        public AppUpdateInfoRules(AppUpdateInfoDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 升级说明
        /// </summary>
        public int GetUpdateInfo(IHDAppUpdateInfoQry clsAppUpdateInfoQry, ref IHDAppUpdateInfoList clsListAppUpdateInfo)
        {
            // Only the query object itself is checked; its filters may be null, and the DAO leaves
            // out the condition for each null filter.
            m_clsValidate.CheckRequired(clsAppUpdateInfoQry, "clsAppUpdateInfoQry");
            m_clsValidate.CheckRequired(clsListAppUpdateInfo, "clsListAppUpdateInfo");
            return m_clsDAO.GetUpdateInfo(clsAppUpdateInfoQry, ref clsListAppUpdateInfo);
        }
    }
}

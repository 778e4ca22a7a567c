using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class AppUpdateInfoRules
    {
        /// <summary>
        /// 升级说明
        /// </summary>
        public int GetUpdateInfo(IHDAppUpdateInfoQry clsAppUpdateInfoQry, ref IHDAppUpdateInfoList clsListAppUpdateInfo)
        {
            m_clsValidate.CheckRequired(clsAppUpdateInfoQry, "clsAppUpdateInfoQry");
            m_clsValidate.CheckRequired(clsListAppUpdateInfo, "clsListAppUpdateInfo");
            return m_clsDAO.GetUpdateInfo(clsAppUpdateInfoQry, ref clsListAppUpdateInfo);
        }
    }
}

/*
 * Checks the program name and the patch list before AppUpdateDAO looks up the newest release.
 */
using System.Collections.Generic;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class AppUpdateRules : RulesBase<AppUpdateDAO, AppUpdateValidate>
    {
        public AppUpdateRules(AppUpdateDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 程序的最新版本，程序名必填
        /// </summary>
        public int GetNewVer(string strAppName, List<string> lstPatchFile, ref string strNewVer, ref string strPackagePath)
        {
            // The patch list must be given because the DAO fills it in place rather than through
            // ref.
            m_clsValidate.CheckRequired(strAppName, "strAppName");
            m_clsValidate.CheckRequired(lstPatchFile, "lstPatchFile");
            return m_clsDAO.GetNewVer(strAppName, lstPatchFile, ref strNewVer, ref strPackagePath);
        }
    }
}

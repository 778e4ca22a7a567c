using System.Collections.Generic;

namespace DataDeal.IHDConfigAdmin
{
    public partial class AppUpdateRules
    {
        /// <summary>
        /// 程序的最新版本，程序名必填
        /// </summary>
        public int GetNewVer(string strAppName, List<string> lstPatchFile, ref string strNewVer, ref string strPackagePath)
        {
            m_clsValidate.CheckRequired(strAppName, "strAppName");
            m_clsValidate.CheckRequired(lstPatchFile, "lstPatchFile");
            return m_clsDAO.GetNewVer(strAppName, lstPatchFile, ref strNewVer, ref strPackagePath);
        }
    }
}

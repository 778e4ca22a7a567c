/*
 * Finds the newest release of a program and the patch files that belong to that release.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateDAO：数据访问
    /// </summary>
    public class AppUpdateDAO : DAOBase
    {
        public AppUpdateDAO(ISession session) : base(session) { }

        /// <summary>
        /// 程序最新发布的版本和安装包路径，及该版本的补丁文件
        /// </summary>
        public int GetNewVer(string strAppName, List<string> lstPatchFile, ref string strNewVer, ref string strPackagePath)
        {
            // The newest row is chosen by update_date, rows without a date sort last, and LIMIT 1
            // keeps one row, so the count is 0 or 1.
            IList<IDictionary> listRow = Select(Sql("SELECT new_ver, package_path FROM app_update WHERE app_name = :app_name ORDER BY update_date DESC NULLS LAST LIMIT 1")
                .SetParam("app_name", strAppName));
            // With no release found, the version, the path and the patch list are left as the
            // caller passed them.
            if (listRow.Count > 0)
            {
                strNewVer = ReadString(listRow[0], "new_ver");
                strPackagePath = ReadString(listRow[0], "package_path");
                // Patches are looked up by the version just read, sorted by file name, and added
                // to the caller's list, which isn't ref and so is filled in place.
                Fill(lstPatchFile, Sql("SELECT file_name FROM app_update_patch WHERE app_name = :app_name AND new_ver = :new_ver ORDER BY file_name")
                    .SetParam("app_name", strAppName).SetParam("new_ver", strNewVer), clsRow => ReadString(clsRow, "file_name"));
            }
            // Returns the release count, not the number of patch files.
            return listRow.Count;
        }
    }
}

/*
 * Builds a query for upgrade notes with optional filters on program name and role class.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateInfoDAO：数据访问
    /// </summary>
    public class AppUpdateInfoDAO : DAOBase
    {
        public AppUpdateInfoDAO(ISession session) : base(session) { }

        /// <summary>
        /// 升级说明，可按程序名、角色类别
        /// </summary>
        public int GetUpdateInfo(IHDAppUpdateInfoQry clsAppUpdateInfoQry, ref IHDAppUpdateInfoList clsListAppUpdateInfo)
        {
            // WHERE 1 = 1 lets each optional condition be appended with AND.
            StringBuilder sb = new StringBuilder("SELECT app_name, role_class, update_info FROM app_update_info WHERE 1 = 1");
            if (clsAppUpdateInfoQry.strAppName != null)
            {
                sb.Append(" AND app_name = :app_name");
            }
            // A null filter adds no condition, so a query with both filters null returns every
            // note.
            if (clsAppUpdateInfoQry.eRoleClass != null)
            {
                sb.Append(" AND role_class = :role_class");
            }
            // The bindings below repeat the null tests used for the conditions above; a parameter
            // bound without its condition, or a condition without its parameter, would not match,
            // so both sets must change together.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY app_name, role_class").ToString());
            if (clsAppUpdateInfoQry.strAppName != null)
            {
                clsQuery.SetParam("app_name", clsAppUpdateInfoQry.strAppName);
            }
            if (clsAppUpdateInfoQry.eRoleClass != null)
            {
                clsQuery.SetParam("role_class", clsAppUpdateInfoQry.eRoleClass);
            }
            // Each row becomes a new IHDAppUpdateInfo, with role_class read back as
            // IHDEnumRoleClass.
            return Fill(clsListAppUpdateInfo, clsQuery, clsRow =>
            {
                IHDAppUpdateInfo cls = new IHDAppUpdateInfo();
                cls.strAppName = ReadString(clsRow, "app_name");
                cls.eRoleClass = ReadEnum<IHDEnumRoleClass>(clsRow, "role_class");
                cls.strUpdateInfo = ReadString(clsRow, "update_info");
                return cls;
            });
        }
    }
}

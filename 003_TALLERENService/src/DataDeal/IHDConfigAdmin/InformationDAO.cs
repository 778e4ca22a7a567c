/*
 * Lists notices from the information table, optionally narrowed to one app name and one role
 * class. The SQL text and its bindings are built in two passes over the same null tests, and Fill
 * maps each row.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// InformationDAO：数据访问
    /// </summary>
    public class InformationDAO : DAOBase
    {
        public InformationDAO(ISession session) : base(session) { }

        /// <summary>
        /// 信息公告，可按程序名、角色类别
        /// </summary>
        public int GetInformation(IHDInformationQry clsInformationQry, ref IHDInformationList clsListInformation)
        {
            StringBuilder sb = new StringBuilder("SELECT app_name, role_class, title, content, content_type FROM information WHERE 1 = 1");
            if (clsInformationQry.strAppName != null)
            {
                sb.Append(" AND app_name = :app_name");
            }
            if (clsInformationQry.eRoleClass != null)
            {
                sb.Append(" AND role_class = :role_class");
            }
            // Rows are sorted by app, then role class, then title. The tests below must match the
            // clauses above, so each named parameter is bound exactly when it appears.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY app_name, role_class, title").ToString());
            if (clsInformationQry.strAppName != null)
            {
                clsQuery.SetParam("app_name", clsInformationQry.strAppName);
            }
            if (clsInformationQry.eRoleClass != null)
            {
                clsQuery.SetParam("role_class", clsInformationQry.eRoleClass);
            }
            return Fill(clsListInformation, clsQuery, clsRow =>
            {
                IHDInformation cls = new IHDInformation();
                cls.strAppName = ReadString(clsRow, "app_name");
                // Both enum columns go through ReadEnum into their enum types.
                cls.eRoleClass = ReadEnum<IHDEnumRoleClass>(clsRow, "role_class");
                cls.strTitle = ReadString(clsRow, "title");
                cls.strContent = ReadString(clsRow, "content");
                cls.eContentType = ReadEnum<IHDEnumContentType>(clsRow, "content_type");
                return cls;
            });
        }
    }
}

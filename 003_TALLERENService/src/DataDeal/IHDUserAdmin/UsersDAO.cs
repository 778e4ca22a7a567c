/*
 * Reads the users table through the DAOBase helpers on the session given at construction. One
 * lookup maps a database user to its department code; the other fills a caller's list with the
 * names of a department's users.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;

namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// UsersDAO：数据访问
    /// </summary>
    public class UsersDAO : DAOBase
    {
        public UsersDAO(ISession session) : base(session) { }

        /// <summary>
        /// 数据库用户所属科室
        /// </summary>
        public int GetUserDept(string strDBUser, ref string strDeptCode)
        {
            // The db_user value is bound as a named parameter, not pasted into the SQL text.
            IList list = Sql("SELECT dept_code FROM users WHERE db_user = :db_user").SetParam("db_user", strDBUser).List();
            // If several rows match, only the first row's dept_code is kept. With no match,
            // strDeptCode keeps whatever the caller passed in, so callers must test the returned
            // count, where 0 means not found.
            if (list.Count > 0)
            {
                strDeptCode = (string)list[0];
            }
            return list.Count;
        }

        /// <summary>
        /// 科室下全部用户的姓名
        /// </summary>
        public int GetUserByDept(string strDeptCode, ref List<string> ListstrName)
        {
            // Names arrive ordered by user_id.
            return Fill(ListstrName, Sql("SELECT user_name FROM users WHERE dept_code = :dept_code ORDER BY user_id").SetParam("dept_code", strDeptCode), clsRow => ReadString(clsRow, "user_name"));
        }
    }
}

/*
 * Finds the user ID for an account name in users; the first matching user_id is written to the ref
 * argument only when the query matched, and the match count is returned.
 */
using System.Collections.Generic;
using NHibernate;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersDAO：数据访问
    /// </summary>
    public class UsersDAO : DAOBase, IUsersDAO
    {
        public UsersDAO(ISession session) : base(session) { }

        /// <summary>
        /// 帐户的用户ID
        /// </summary>
        public int GetUserIdByDBUser(string strDBUser, ref string strUserID)
        {
            List<string> list = new List<string>();
            // The account is compared as given, without the UPPER used in the password queries.
            int nCount = Fill(list, Sql("SELECT user_id FROM users WHERE db_user = :db_user").SetParam("db_user", strDBUser), clsRow => ReadString(clsRow, "user_id"));
            if (nCount > 0)
            {
                strUserID = list[0];
            }
            return nCount;
        }
    }
}

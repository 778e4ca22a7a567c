/*
 * Resolves an account and password to a user ID with one joined query over users and
 * users_password, reading the user_id of each matching row into a list.
 */
using System.Collections.Generic;
using NHibernate;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserAndUsersPasswordDAO：数据访问
    /// </summary>
    public class UserAndUsersPasswordDAO : DAOBase
    {
        public UserAndUsersPasswordDAO(ISession session) : base(session) { }

        /// <summary>
        /// 帐户（不分大小写）和密码都对时取用户ID
        /// </summary>
        public int GetUserIdByDBUsers(string strDBUser, string strPwd, ref string strUserID)
        {
            List<string> list = new List<string>();
            // The account argument is upper-cased in SQL, so "doctor1" matches a stored "DOCTOR1";
            // the password must match exactly.
            int nCount = Fill(list, Sql("SELECT u.user_id FROM users u JOIN users_password p ON p.db_user = u.db_user WHERE u.db_user = UPPER(:db_user) AND p.password = :password")
                .SetParam("db_user", strDBUser).SetParam("password", strPwd), clsRow => ReadString(clsRow, "user_id"));
            if (nCount > 0)
            {
                strUserID = list[0];
            }
            return nCount;
        }
    }
}

/*
 * Changes a stored password with one UPDATE, returning the rows changed, 0 if no account matches.
 */
using NHibernate;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersPasswordDAO：数据访问
    /// </summary>
    public class UsersPasswordDAO : DAOBase
    {
        public UsersPasswordDAO(ISession session) : base(session) { }

        /// <summary>
        /// 改帐户（不分大小写）的密码
        /// </summary>
        public int ChangePwd(string strDBUser, string strPwd)
        {
            // Only stored accounts in upper case can match, as the argument is upper-cased:
            // "admin" is compared as "ADMIN".
            return Execute(Sql("UPDATE users_password SET password = :password WHERE db_user = UPPER(:db_user)").SetParam("password", strPwd).SetParam("db_user", strDBUser));
        }
    }
}

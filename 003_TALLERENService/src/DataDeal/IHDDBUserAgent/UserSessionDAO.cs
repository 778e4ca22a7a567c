/*
 * Stores, reads and deletes login session rows in user_session keyed by session_id; each method
 * returns the number of rows it inserted, found or deleted, and the reader copies the first found
 * row into an object the caller supplies.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserSessionDAO：数据访问
    /// </summary>
    public class UserSessionDAO : DAOBase
    {
        public UserSessionDAO(ISession session) : base(session) { }

        /// <summary>
        /// 记登录会话，建立时间取数据库时间
        /// </summary>
        public int InsertUserSession(IHDUserSession clsUserSession)
        {
            return Execute(Sql("INSERT INTO user_session (session_id, verify_data, create_date) VALUES (:session_id, :verify_data, :create_date)")
                .SetParam("session_id", clsUserSession.lSessionId).SetParam("verify_data", clsUserSession.strVerifyData).SetParam("create_date", DBSysDate()));
        }

        /// <summary>
        /// 读登录会话
        /// </summary>
        public int GetUserSession(long lSessionId, ref IHDUserSession clsUserSession)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT session_id, verify_data, create_date FROM user_session WHERE session_id = :session_id").SetParam("session_id", lSessionId));
            // The caller's object is filled, never created, so it must be non-null; with no row it
            // is left untouched and 0 comes back, and with several rows only the first is copied.
            if (listRow.Count > 0)
            {
                clsUserSession.lSessionId = ReadLong(listRow[0], "session_id");
                clsUserSession.strVerifyData = ReadString(listRow[0], "verify_data");
                clsUserSession.dtCreateDate = ReadDateTime(listRow[0], "create_date");
            }
            return listRow.Count;
        }

        /// <summary>
        /// 删除登录会话
        /// </summary>
        public int DeleteUserSession(long lSessionId)
        {
            // Returns 0 when no session has that number.
            return Execute(Sql("DELETE FROM user_session WHERE session_id = :session_id").SetParam("session_id", lSessionId));
        }
    }
}

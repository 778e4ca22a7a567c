using System.Collections;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDDBUserAgent
{
    public partial class UserSessionDAO
    {
        /// <summary>
        /// 记登录会话，建立时间取数据库时间
        /// </summary>
        public int InsertUserSession(IHDUserSession clsUserSession)
        {
            return Execute(Sql("INSERT INTO user_session (session_id, verify_data, create_date) VALUES (:session_id, :verify_data, :create_date)")
                .P("session_id", clsUserSession.lSessionId).P("verify_data", clsUserSession.strVerifyData).P("create_date", DBSysDate()));
        }

        /// <summary>
        /// 读登录会话
        /// </summary>
        public int GetUserSession(long lSessionId, ref IHDUserSession clsUserSession)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT session_id, verify_data, create_date FROM user_session WHERE session_id = :session_id").P("session_id", lSessionId));
            if (listRow.Count > 0)
            {
                clsUserSession.lSessionId = L(listRow[0], "session_id");
                clsUserSession.strVerifyData = S(listRow[0], "verify_data");
                clsUserSession.dtCreateDate = DT(listRow[0], "create_date");
            }
            return listRow.Count;
        }

        /// <summary>
        /// 删除登录会话
        /// </summary>
        public int DeleteUserSession(long lSessionId)
        {
            return Execute(Sql("DELETE FROM user_session WHERE session_id = :session_id").P("session_id", lSessionId));
        }
    }
}

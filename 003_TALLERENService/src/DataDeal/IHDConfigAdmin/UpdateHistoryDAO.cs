/*
 * Records one client upgrade as an update_history row.
 */
using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// UpdateHistoryDAO：数据访问
    /// </summary>
    public class UpdateHistoryDAO : DAOBase
    {
        public UpdateHistoryDAO(ISession session) : base(session) { }

        /// <summary>
        /// 记一次客户机升级，时间取数据库时间
        /// </summary>
        public int InsertUpdateHistory(string strAppName, string strClientIP, string strOldVer, string strNewVer)
        {
            // update_date takes the value DBSysDate returns, not a client value, and the result is
            // the number of rows inserted.
            return Execute(Sql("INSERT INTO update_history (app_name, client_ip, old_ver, new_ver, update_date) VALUES (:app_name, :client_ip, :old_ver, :new_ver, :update_date)")
                .SetParam("app_name", strAppName).SetParam("client_ip", strClientIP).SetParam("old_ver", strOldVer).SetParam("new_ver", strNewVer).SetParam("update_date", DBSysDate()));
        }
    }
}

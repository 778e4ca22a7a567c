namespace DataDeal.IHDConfigAdmin
{
    public partial class UpdateHistoryDAO
    {
        /// <summary>
        /// 记一次客户机升级，时间取数据库时间
        /// </summary>
        public int InsertUpdateHistory(string strAppName, string strClientIP, string strOldVer, string strNewVer)
        {
            return Execute(Sql("INSERT INTO update_history (app_name, client_ip, old_ver, new_ver, update_date) VALUES (:app_name, :client_ip, :old_ver, :new_ver, :update_date)")
                .P("app_name", strAppName).P("client_ip", strClientIP).P("old_ver", strOldVer).P("new_ver", strNewVer).P("update_date", DBSysDate()));
        }
    }
}

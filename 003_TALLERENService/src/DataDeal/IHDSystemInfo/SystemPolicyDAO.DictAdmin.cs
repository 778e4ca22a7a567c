using System;

namespace DataDeal.IHDSystemInfo
{
    public partial class SystemPolicyDAO
    {
        /// <summary>
        /// 数据库时间
        /// </summary>
        public int GetDBSysDate(ref DateTime dtDBSysDate)
        {
            dtDBSysDate = DBSysDate();
            return 1;
        }
    }
}

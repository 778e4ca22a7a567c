using System;

namespace DataDeal.IHDSystemInfo
{
    public partial class SystemPolicyRules
    {
        /// <summary>
        /// 数据库时间
        /// </summary>
        public int GetDBSysDate(ref DateTime dtDBSysDate)
        {
            return m_clsDAO.GetDBSysDate(ref dtDBSysDate);
        }
    }
}

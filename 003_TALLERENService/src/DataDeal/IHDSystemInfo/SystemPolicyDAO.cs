/*
 * Hands back by ref whatever DBSysDate returns and reports 1 as the count, whatever the value.
 */
using System;
using NHibernate;

namespace DataDeal.IHDSystemInfo
{
    /// <summary>
    /// SystemPolicyDAO：数据访问
    /// </summary>
    public class SystemPolicyDAO : DAOBase
    {
        public SystemPolicyDAO(ISession session) : base(session) { }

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

/*
 * Forwards the database-time request straight to this namespace's SystemPolicyDAO without any
 * check, returning its fixed count of 1.
 */
using System;

namespace DataDeal.IHDSystemInfo
{
    /// <summary>
    /// SystemPolicyRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class SystemPolicyRules : RulesBase<SystemPolicyDAO, SystemPolicyValidate>
    {
        public SystemPolicyRules(SystemPolicyDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 数据库时间
        /// </summary>
        public int GetDBSysDate(ref DateTime dtDBSysDate)
        {
            return m_clsDAO.GetDBSysDate(ref dtDBSysDate);
        }
    }
}

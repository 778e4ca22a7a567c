/*
 * Writes a given flag value into the sync_flag row of one enterprise and returns how many rows
 * changed.
 */
using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SyncflagDAO：数据访问
    /// </summary>
    public class SyncflagDAO : DAOBase
    {
        public SyncflagDAO(ISession session) : base(session) { }

        /// <summary>
        /// 设定企业的同步标志，返回改动的行数
        /// </summary>
        public int UpdateSyncFlag(string strEnterpriseCode, int nFlag)
        {
            // No row is inserted, so the result is 0 when no row exists for the code. The result
            // can be above 1 if several rows share the code.
            return Execute(Sql("UPDATE sync_flag SET flag = :flag WHERE enterprise_code = :enterprise_code")
                .SetParam("flag", nFlag).SetParam("enterprise_code", strEnterpriseCode));
        }
    }
}

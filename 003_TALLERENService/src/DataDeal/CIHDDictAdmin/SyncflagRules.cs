/*
 * Turns data sync for one enterprise on or off. Each method checks the enterprise code as
 * required, then has the DAO write flag 1 (start) or 0 (stop) and returns the changed row count.
 */
namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SyncflagRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class SyncflagRules : RulesBase<SyncflagDAO, SyncflagValidate>
    {
        public SyncflagRules(SyncflagDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 开放企业的数据同步，nRecordCount 为改动的行数
        /// </summary>
        public int STARTEMRRISFlag(string strEnterpriseCode, ref int nRecordCount)
        {
            m_clsValidate.CheckRequired(strEnterpriseCode, "strEnterpriseCode");
            // The count is both stored in the ref argument and returned, so callers can read it
            // either way.
            nRecordCount = m_clsDAO.UpdateSyncFlag(strEnterpriseCode, 1);
            return nRecordCount;
        }

        /// <summary>
        /// 关闭企业的数据同步
        /// </summary>
        public int STOPEMRRISFlag(string strEnterpriseCode, int nRecordCount)
        {
            m_clsValidate.CheckRequired(strEnterpriseCode, "strEnterpriseCode");
            // The stop flag is 0. The returned count comes straight from the update.
            return m_clsDAO.UpdateSyncFlag(strEnterpriseCode, 0);
        }
    }
}

/*
 * Checks the query and the target list and forwards them to PatRecordListDAO. The unpaged search
 * calls the DAO with page index, page size and record count all zero, which turns paging off, and
 * it discards the page count it receives.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatRecordListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatRecordListRule : RulesBase<PatRecordListDAO, PatRecordListValidate>, IPatRecordListRule
    {
        public PatRecordListRule(PatRecordListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病案检索（出院病人的住院记录），返回条数
        /// </summary>
        public int SearchPatRecord(IHDPatRecordQry clsPatRecQry, ref IHDPatRecordList clsListPatRecord)
        {
            m_clsValidate.CheckRequired(clsPatRecQry, "clsPatRecQry");
            m_clsValidate.CheckRequired(clsListPatRecord, "clsListPatRecord");
            int nPageCount = 0;
            // A page index of zero is what turns paging off in the DAO, so the zero page size and
            // record count are never used for division.
            return m_clsDAO.SearchPatRecord(0, 0, 0, ref nPageCount, clsPatRecQry, ref clsListPatRecord);
        }

        /// <summary>
        /// 病案检索的一页（页号从 1 起，页数按调用者给的记录数算），返回条数
        /// </summary>
        public int SearchPatRecord(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatRecordQry clsPatRecQry, ref IHDPatRecordList clsListPatRecord)
        {
            m_clsValidate.CheckRequired(clsPatRecQry, "clsPatRecQry");
            m_clsValidate.CheckRequired(clsListPatRecord, "clsListPatRecord");
            // The page count comes from nRecordCount as passed, not from the rows this call
            // returns.
            return m_clsDAO.SearchPatRecord(nPageIndex, nPageSize, nRecordCount, ref nPageCount, clsPatRecQry, ref clsListPatRecord);
        }

        /// <summary>
        /// 符合条件的病案数，返回该数
        /// </summary>
        public int SearchPatRecordCount(IHDPatRecordQry clsPatRecQry, ref int nCount)
        {
            m_clsValidate.CheckRequired(clsPatRecQry, "clsPatRecQry");
            return m_clsDAO.SearchPatRecordCount(clsPatRecQry, ref nCount);
        }
    }
}

/*
 * Checks the inputs of operation list queries and hands them to LANNEVELOperationListDAO, for
 * performed or scheduled operations, either whole or by page. Each list method first passes the
 * query and the list to the validator's CheckRequired, then calls the DAO. The paged forms also
 * set nPageCount from the record count the caller supplies, not from the query. The paged schedule
 * form takes nPerformedCount so that its rows continue after that many performed rows.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LANNEVELOperationListRules : RulesBase<LANNEVELOperationListDAO, LANNEVELOperationListValidate>
    {
        public LANNEVELOperationListRules(LANNEVELOperationListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public LANNEVELOperationListRules(ISession session) : this(new LANNEVELOperationListDAO(session)) { }

        /// <summary>
        /// 已执行的手术（查询条件必填），返回查到的行数
        /// </summary>
        public int GetPatOperOrderList(IHDPatOperationQry clsPatOperQry, ref IHDOperationList clsList)
        {
            CheckQry(clsPatOperQry, clsList);
            // An index and size of 0 make the DAO return every matching row.
            return m_clsDAO.GetPatOperOrderList(0, 0, clsPatOperQry, ref clsList);
        }

        /// <summary>
        /// 已执行的手术的一页；nPageCount 为 nRecordCount 条按 nPageSize 分的页数
        /// </summary>
        public int GetPatOperOrderList(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount,
            IHDPatOperationQry clsPatOperQry, ref IHDOperationList clsList)
        {
            CheckQry(clsPatOperQry, clsList);
            // nPageCount depends only on the caller's nRecordCount and nPageSize; no count query
            // runs here.
            nPageCount = PageCount(nPageSize, nRecordCount);
            return m_clsDAO.GetPatOperOrderList(nPageIndex, nPageSize, clsPatOperQry, ref clsList);
        }

        /// <summary>
        /// 手术预约（查询条件必填），返回查到的行数
        /// </summary>
        public int GetPatScheduleOperOrderList(IHDPatOperationQry clsPatOperQry, ref IHDOperationList clsList)
        {
            CheckQry(clsPatOperQry, clsList);
            return m_clsDAO.GetPatScheduleOperOrderList(0, 0, 0, clsPatOperQry, ref clsList);
        }

        /// <summary>
        /// 手术预约的一页，接在 nPerformedCount 个已执行的手术之后；nPageCount 为 nRecordCount 条按 nPageSize 分的页数
        /// </summary>
        public int GetPatScheduleOperOrderList(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, int nPerformedCount,
            IHDPatOperationQry clsPatOperQry, ref IHDOperationList clsList)
        {
            CheckQry(clsPatOperQry, clsList);
            nPageCount = PageCount(nPageSize, nRecordCount);
            // nPerformedCount becomes the DAO's preceding-row count and shifts this page's window
            // past that many performed rows.
            return m_clsDAO.GetPatScheduleOperOrderList(nPageIndex, nPageSize, nPerformedCount, clsPatOperQry, ref clsList);
        }

        /// <summary>
        /// 符合条件的手术预约个数，放入 nCount 并返回
        /// </summary>
        public int SearchPatScheduleOperOrderCount(IHDPatOperationQry clsPatOperQry, ref int nCount)
        {
            // Only the query is checked, because no list is filled here. nCount is set and also
            // returned.
            m_clsValidate.CheckRequired(clsPatOperQry, "clsPatOperQry");
            nCount = m_clsDAO.CountOperation(true, clsPatOperQry);
            return nCount;
        }

        /// <summary>
        /// nRecordCount 条记录按每页 nPageSize 条分的页数（nPageSize 不为正时为 0）
        /// </summary>
        public static int PageCount(int nPageSize, int nRecordCount)
        {
            // This is ceiling division: 25 records at 10 per page give (25 + 9) / 10 = 3, and 0
            // records give 0.
            return nPageSize > 0 ? (nRecordCount + nPageSize - 1) / nPageSize : 0;
        }

        private void CheckQry(IHDPatOperationQry clsPatOperQry, IHDOperationList clsList)
        {
            m_clsValidate.CheckRequired(clsPatOperQry, "clsPatOperQry");
            // The list is reported under the name clsListOperation.
            m_clsValidate.CheckRequired(clsList, "clsListOperation");
        }
    }
}

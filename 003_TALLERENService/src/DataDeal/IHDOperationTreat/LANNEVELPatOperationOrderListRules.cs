/*
 * Gives callers searches over patients' performed operations and bookings. Every search first
 * requires a non-null query and result list, then calls the DAO with a booking flag, paging values
 * and a fixed sort order. Passing zeros for paging returns all rows. The paged overloads work out
 * nPageCount from the nRecordCount the caller passes, not from the rows the search returns.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperationOrderListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LANNEVELPatOperationOrderListRules : RulesBase<LANNEVELPatOperationOrderListDAO, LANNEVELPatOperationOrderListValidate>
    {
        public LANNEVELPatOperationOrderListRules(LANNEVELPatOperationOrderListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// Sorts by scheduled time. Patient, visit and operation ids break ties, so rows at the
        /// same time keep a fixed order from one page to the next.
        /// </summary>
        private const string ORDER_BY_DATE = "t.schedule_date_time, t.patient_id, t.visit_id, t.oper_id";
        /// <summary>
        /// Sorts by room first, then time and then sequence, which groups each room's cases in
        /// running order.
        /// </summary>
        private const string ORDER_BY_ROOM = "t.operating_room, t.schedule_date_time, t.sequence, t.patient_id, t.oper_id";

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public LANNEVELPatOperationOrderListRules(ISession session) : this(new LANNEVELPatOperationOrderListDAO(session)) { }

        /// <summary>
        /// 病人已执行的手术（查询条件必填），返回查到的行数
        /// </summary>
        public int SearchPatOperOrder(IHDPatOperationQry clsPatOperQry, ref IHDPatOperationOrderList clsList)
        {
            CheckQry(clsPatOperQry, clsList);
            // Page index, size and preceding count are all zero, so every matching performed
            // operation is returned in one list.
            return m_clsDAO.SearchPatOperOrder(false, 0, 0, 0, clsPatOperQry, ORDER_BY_DATE, ref clsList);
        }

        /// <summary>
        /// 病人已执行的手术的一页；nPageCount 为 nRecordCount 条按 nPageSize 分的页数
        /// </summary>
        public int SearchPatOperOrder(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount,
            IHDPatOperationQry clsPatOperQry, ref IHDPatOperationOrderList clsList)
        {
            CheckQry(clsPatOperQry, clsList);
            // This depends only on the caller's figures. The search result does not change it.
            nPageCount = LANNEVELOperationListRules.PageCount(nPageSize, nRecordCount);
            // The preceding count is zero because performed operations start at the top of the
            // list.
            return m_clsDAO.SearchPatOperOrder(false, nPageIndex, nPageSize, 0, clsPatOperQry, ORDER_BY_DATE, ref clsList);
        }

        /// <summary>
        /// 病人的手术预约（查询条件必填），返回查到的行数
        /// </summary>
        public int SearchSchedulePatOperOrder(IHDPatOperationQry clsPatOperQry, ref IHDPatOperationOrderList clsList)
        {
            CheckQry(clsPatOperQry, clsList);
            return m_clsDAO.SearchPatOperOrder(true, 0, 0, 0, clsPatOperQry, ORDER_BY_DATE, ref clsList);
        }

        /// <summary>
        /// 病人的手术预约的一页，接在 nPerformedCount 个已执行的手术之后；nPageCount 为 nRecordCount 条按 nPageSize 分的页数
        /// </summary>
        public int SearchSchedulePatOperOrder(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, int nPerformedCount,
            IHDPatOperationQry clsPatOperQry, ref IHDPatOperationOrderList clsList)
        {
            CheckQry(clsPatOperQry, clsList);
            nPageCount = LANNEVELOperationListRules.PageCount(nPageSize, nRecordCount);
            // nPerformedCount becomes the preceding count, so booking pages follow on after the
            // performed operations.
            return m_clsDAO.SearchPatOperOrder(true, nPageIndex, nPageSize, nPerformedCount, clsPatOperQry, ORDER_BY_DATE, ref clsList);
        }

        /// <summary>
        /// 手术排程：手术预约按手术室、时间、台次排序
        /// </summary>
        public int SearchOperSchedule(IHDPatOperationQry clsPatOperQry, ref IHDPatOperationOrderList clsList)
        {
            CheckQry(clsPatOperQry, clsList);
            // These are bookings, not performed operations, sorted by room for the schedule view.
            return m_clsDAO.SearchPatOperOrder(true, 0, 0, 0, clsPatOperQry, ORDER_BY_ROOM, ref clsList);
        }

        /// <summary>
        /// 符合条件的已执行手术个数，放入 nCount 并返回
        /// </summary>
        public int SearchPatOperOrderCount(IHDPatOperationQry clsPatOperQry, ref int nCount)
        {
            // Only the query is checked, because this call takes no list.
            m_clsValidate.CheckRequired(clsPatOperQry, "clsPatOperQry");
            nCount = m_clsDAO.SearchPatOperOrderCount(clsPatOperQry);
            // The count is both stored in nCount and returned.
            return nCount;
        }

        /// <summary>
        /// Runs before every list search, so a null query or list fails before the DAO is reached.
        /// </summary>
        private void CheckQry(IHDPatOperationQry clsPatOperQry, IHDPatOperationOrderList clsList)
        {
            m_clsValidate.CheckRequired(clsPatOperQry, "clsPatOperQry");
            m_clsValidate.CheckRequired(clsList, "clsListPatOperOrder");
        }
    }
}

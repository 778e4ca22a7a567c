/*
 * Rules for appointment lookups. Each method requires its query object, plus a key field where the
 * DAO filters on one, through m_clsValidate, then calls IHDPatExamAppointListDAO. Each paged and
 * unpaged search pair shares one implementation, with the unpaged overload passing page index and
 * size 0. SearchPatExamAppoint and its count work on exam_master, while SearchAppoints and its
 * count work on exam_appoints.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDPatExamAppointListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDPatExamAppointListRules : RulesBase<IHDPatExamAppointListDAO, IHDPatExamAppointListValidate>
    {
        public IHDPatExamAppointListRules(IHDPatExamAppointListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人的预约申请单，病人ID必填
        /// </summary>
        public int GetPatExamAppointsList(IHDPatExamQry clsPatExamQry, ref IHDPatExamList clsListPatExam)
        {
            m_clsValidate.CheckRequired(clsPatExamQry, "clsPatExamQry");
            // strPatID is required because the DAO query always filters on patient_id.
            m_clsValidate.CheckRequired(clsPatExamQry.strPatID, "clsPatExamQry.strPatID");
            return m_clsDAO.GetPatExamAppointsList(clsPatExamQry, clsListPatExam);
        }

        /// <summary>
        /// 护士的检查消息，病区必填
        /// </summary>
        public int SearchNurseMessageInfoList(IHDMessageQry clsQry, ref IHDMessageInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsIHDMessageQry");
            // The ward code is required before the call reaches ExamAppointsDAO.
            m_clsValidate.CheckRequired(clsQry.strWardCode, "clsIHDMessageQry.strWardCode");
            return m_clsDAO.SearchNurseMessageInfoList(clsQry, clsList);
        }

        /// <summary>
        /// 检查号的检查状态
        /// </summary>
        public int GetExamOrderStatus(string strExamNo, ref IHDEnumResultStatus? eResultStatus)
        {
            // Returns the row count; a 0 leaves eResultStatus as passed in.
            m_clsValidate.CheckRequired(strExamNo, "strExamNo");
            return m_clsDAO.GetExamOrderStatus(strExamNo, ref eResultStatus);
        }

        /// <summary>
        /// 检查预约（检查主记录）
        /// </summary>
        public int SearchPatExamAppoint(IHDPatExamAppointQry clsQry, ref IHDPatExamAppointList clsList)
        {
            int nPageCount = 0;
            // A page size of 0 turns paging off in the DAO, so all matching rows come back and
            // nPageCount stays 0.
            return SearchPatExamAppoint(0, 0, 0, ref nPageCount, clsQry, ref clsList);
        }

        /// <summary>
        /// 检查预约（检查主记录）的一页
        /// </summary>
        public int SearchPatExamAppoint(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatExamAppointQry clsQry, ref IHDPatExamAppointList clsList)
        {
            // Only the query object is checked. Every filter in it is optional, so a query with
            // all filters null returns every row of exam_master.
            m_clsValidate.CheckRequired(clsQry, "clsExamAppointQry");
            // false selects exam_master, where the status filter in the query applies.
            return m_clsDAO.Search(false, nPageIndex, nPageSize, ref nPageCount, clsQry, clsList);
        }

        /// <summary>
        /// 预约申请单
        /// </summary>
        public int SearchAppoints(IHDPatExamAppointQry clsQry, ref IHDPatExamAppointList clsList)
        {
            int nPageCount = 0;
            // Unpaged, as in the other overload pair: all matching appointment rows, with
            // nPageCount left at 0.
            return SearchAppoints(0, 0, 0, ref nPageCount, clsQry, ref clsList);
        }

        /// <summary>
        /// 预约申请单的一页
        /// </summary>
        public int SearchAppoints(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatExamAppointQry clsQry, ref IHDPatExamAppointList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsExamAppointQry");
            // true selects exam_appoints, where eListResultStatus is ignored.
            return m_clsDAO.Search(true, nPageIndex, nPageSize, ref nPageCount, clsQry, clsList);
        }

        /// <summary>
        /// 检查预约（检查主记录）条数
        /// </summary>
        public int SearchPatExamAppointCount(IHDPatExamAppointQry clsQry, ref int nCount)
        {
            m_clsValidate.CheckRequired(clsQry, "clsExamAppointQry");
            // Count uses the same filters as Search, so it equals the row total of an unpaged
            // SearchPatExamAppoint with this query.
            return m_clsDAO.Count(false, clsQry, ref nCount);
        }

        /// <summary>
        /// 预约申请单条数
        /// </summary>
        public int SearchAppointsCount(IHDPatExamAppointQry clsQry, ref int nCount)
        {
            m_clsValidate.CheckRequired(clsQry, "clsExamAppointQry");
            // The same holds here for exam_appoints and an unpaged SearchAppoints.
            return m_clsDAO.Count(true, clsQry, ref nCount);
        }
    }
}

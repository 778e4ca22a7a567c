/*
 * Rule wrapper over IHDSubmitRecordListDAO for listing and counting submitted records. Both
 * methods require the query object. Any field left null inside the query removes that filter, so
 * an empty query matches every submitted record.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDSubmitRecordListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDSubmitRecordListRule : RulesBase<IHDSubmitRecordListDAO, IHDSubmitRecordListValidater>
    {
        public IHDSubmitRecordListRule(IHDSubmitRecordListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 已提交的病案（按住院号、病人、就诊、出院时间范围），返回条数
        /// </summary>
        public int SearchSubmitRecord(IHDSubmitRecordQry clsSubmitRecordQry, ref IHDSubmitRecordList clsListSubmitRecord)
        {
            m_clsValidate.CheckRequired(clsSubmitRecordQry, "clsSubmitRecordQry");
            // The list is checked here because the DAO hands it to Fill.
            m_clsValidate.CheckRequired(clsListSubmitRecord, "clsListSubmitRecord");
            return m_clsDAO.SearchSubmitRecord(clsSubmitRecordQry, ref clsListSubmitRecord);
        }

        /// <summary>
        /// 已提交的病案数，返回该数
        /// </summary>
        public int SearchSubmitRecordCount(IHDSubmitRecordQry clsSubmitRecordQry, ref int nCount)
        {
            m_clsValidate.CheckRequired(clsSubmitRecordQry, "clsSubmitRecordQry");
            // No output list is involved in counting, so only the query is checked. The DAO
            // overwrites nCount rather than adding to it.
            return m_clsDAO.SearchSubmitRecordCount(clsSubmitRecordQry, ref nCount);
        }
    }
}

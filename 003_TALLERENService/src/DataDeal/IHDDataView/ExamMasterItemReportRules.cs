/*
 * Checks that the query and its exam number are given before ExamMasterItemReportDAO fills the
 * caller's list; the flag value is not checked and the ref list is passed on unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemReportRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamMasterItemReportRules : RulesBase<ExamMasterItemReportDAO, ExamMasterItemReportValidate>
    {
        public ExamMasterItemReportRules(ExamMasterItemReportDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查报告，检查号必填
        /// </summary>
        public int GetExamMasterItemReportList(IHDExamMasterItemReportQry clsQry, string strReportFlagValue, ref IHDExamMasterItemReportList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsExamMasterItemReportQry");
            // The query must be checked before this line, since reading strExamNo from a null
            // query would fail first.
            m_clsValidate.CheckRequired(clsQry.strExamNo, "clsExamMasterItemReportQry.strExamNo");
            return m_clsDAO.GetExamMasterItemReportList(clsQry, strReportFlagValue, clsList);
        }
    }
}

/*
 * Checks the query as required and lets ExamMasterItemDataDAO fill the caller's list in place; the
 * ref argument is passed on by value and never reassigned, and the DAO's count is returned.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemDataRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamMasterItemDataRules : RulesBase<ExamMasterItemDataDAO, ExamMasterItemDataValidate>
    {
        public ExamMasterItemDataRules(ExamMasterItemDataDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查项目数据，返回查到的行数
        /// </summary>
        public int GetExamMasterItemDataList(IHDExamMasterItemDataQry clsQry, ref IHDExamMasterItemDataList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsExamMasterItemDataQry");
            return m_clsDAO.GetExamMasterItemDataList(clsQry, clsList);
        }
    }
}

/*
 * Checks the query as required, then lets ExamMasterItemsDAO fill the caller's list in place; all
 * three filters may be null, and the returned count is the DAO's.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamMasterItemsRules : RulesBase<ExamMasterItemsDAO, ExamMasterItemsValidate>
    {
        public ExamMasterItemsRules(ExamMasterItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查项目明细，返回查到的行数
        /// </summary>
        public int GetExamMasterItemList(IHDExamMasterItemQry clsQry, ref IHDExamMasterItemsList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsExamMasterItemQry");
            return m_clsDAO.GetExamMasterItemList(clsQry, clsList);
        }
    }
}

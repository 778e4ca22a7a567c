/*
 * Requires an IHDExamBillItems and then its exam number, in that order, and hands the object to
 * ExamBillItemsDAO to insert. The DAO's result is returned unchanged, and no other field is
 * checked.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamBillItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamBillItemsRules : RulesBase<ExamBillItemsDAO, ExamBillItemsValidate>
    {
        public ExamBillItemsRules(ExamBillItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新增检查计费项目，检查号必填
        /// </summary>
        public int InsertExamBillItems(IHDExamBillItems clsExamBillItems)
        {
            m_clsValidate.CheckRequired(clsExamBillItems, "clsExamBillItems");
            m_clsValidate.CheckRequired(clsExamBillItems.strExamNo, "clsExamBillItems.strExamNo");
            return m_clsDAO.InsertExamBillItems(clsExamBillItems);
        }
    }
}

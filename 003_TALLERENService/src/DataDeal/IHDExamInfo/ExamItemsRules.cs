/*
 * Requires an IHDPatExamItem and then its exam number before ExamItemsDAO inserts it. The DAO's
 * result is returned unchanged, and no other field is checked.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamItemsRules : RulesBase<ExamItemsDAO, ExamItemsValidate>
    {
        public ExamItemsRules(ExamItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新增检查项目，检查号必填
        /// </summary>
        public int InsertPatExamItem(IHDPatExamItem clsItem)
        {
            m_clsValidate.CheckRequired(clsItem, "clsPatExamItem");
            m_clsValidate.CheckRequired(clsItem.strExamNo, "clsPatExamItem.strExamNo");
            return m_clsDAO.InsertPatExamItem(clsItem);
        }
    }
}

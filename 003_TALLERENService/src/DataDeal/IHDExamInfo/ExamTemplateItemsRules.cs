/*
 * Holds the business rules for the items of an exam template. Each method may first run
 * required-field checks through m_clsValidate, then hands the call to ExamTemplateItemsDAO and
 * returns the DAO's count unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamTemplateItemsRules : RulesBase<ExamTemplateItemsDAO, ExamTemplateItemsValidate>
    {
        public ExamTemplateItemsRules(ExamTemplateItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 模板的项目
        /// </summary>
        public int GetExamTemplateItemList(long lExamTemplateID, ref IHDExamTemplateItemList clsList)
        {
            // No check runs here, so any template number, zero included, reaches the DAO. The DAO
            // receives the same list object and fills it; clsList itself is not reassigned.
            return m_clsDAO.GetExamTemplateItemList(lExamTemplateID, clsList);
        }

        /// <summary>
        /// 新增模板项目，模板号与项目序号必填
        /// </summary>
        public int InsertExamTemplateItem(IHDExamTemplateItem clsItem)
        {
            // These are the same three checks as MergeExamTemplateItem, in the same order: the
            // item, then its template number, then its item number. Other fields go to the DAO
            // unchecked.
            m_clsValidate.CheckRequired(clsItem, "clsExamTemplateItem");
            m_clsValidate.CheckRequired(clsItem.lExamTemplateID, "clsExamTemplateItem.lExamTemplateID");
            m_clsValidate.CheckRequired(clsItem.nExamItemNo, "clsExamTemplateItem.nExamItemNo");
            return m_clsDAO.InsertExamTemplateItem(clsItem);
        }

        /// <summary>
        /// 改写或新增模板项目，模板号与项目序号必填
        /// </summary>
        public int MergeExamTemplateItem(IHDExamTemplateItem clsItem)
        {
            m_clsValidate.CheckRequired(clsItem, "clsExamTemplateItem");
            m_clsValidate.CheckRequired(clsItem.lExamTemplateID, "clsExamTemplateItem.lExamTemplateID");
            m_clsValidate.CheckRequired(clsItem.nExamItemNo, "clsExamTemplateItem.nExamItemNo");
            return m_clsDAO.MergeExamTemplateItem(clsItem);
        }

        /// <summary>
        /// 删除模板的全部项目
        /// </summary>
        public int DeleteExamTemplateItem(long lExamTemplateID)
        {
            // Keyed by template number only, so all items of that template go in one call. The
            // number is not checked first.
            return m_clsDAO.DeleteExamTemplateItem(lExamTemplateID);
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class ExamTemplateItemsRules
    {
        /// <summary>
        /// 模板的项目
        /// </summary>
        public int GetExamTemplateItemList(long lExamTemplateID, ref IHDExamTemplateItemList clsList)
        {
            return m_clsDAO.GetExamTemplateItemList(lExamTemplateID, clsList);
        }

        /// <summary>
        /// 新增模板项目，模板号与项目序号必填
        /// </summary>
        public int InsertExamTemplateItem(IHDExamTemplateItem clsItem)
        {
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
            return m_clsDAO.DeleteExamTemplateItem(lExamTemplateID);
        }
    }
}

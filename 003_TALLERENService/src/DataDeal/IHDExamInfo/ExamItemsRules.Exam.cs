using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class ExamItemsRules
    {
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

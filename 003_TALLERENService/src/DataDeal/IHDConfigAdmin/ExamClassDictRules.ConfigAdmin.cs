using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class ExamClassDictRules
    {
        /// <summary>
        /// 检查类别
        /// </summary>
        public int GetExamClassList(ref IHDExamClassList clsListExamClass)
        {
            m_clsValidate.CheckRequired(clsListExamClass, "clsListExamClass");
            return m_clsDAO.GetExamClassList(ref clsListExamClass);
        }
    }
}

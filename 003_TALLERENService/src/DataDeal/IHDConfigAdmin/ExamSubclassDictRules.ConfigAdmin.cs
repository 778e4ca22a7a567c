using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class ExamSubclassDictRules
    {
        /// <summary>
        /// 检查子类，检查类别必填
        /// </summary>
        public int GetExamSubClassList(string strExamClass, ref IHDExamSubClassList clsListExamSubClass)
        {
            m_clsValidate.CheckRequired(strExamClass, "strExamClass");
            m_clsValidate.CheckRequired(clsListExamSubClass, "clsListExamSubClass");
            return m_clsDAO.GetExamSubClassList(strExamClass, ref clsListExamSubClass);
        }
    }
}

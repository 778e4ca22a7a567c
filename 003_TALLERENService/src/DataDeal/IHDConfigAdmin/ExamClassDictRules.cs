/*
 * Checks the exam class list with CheckRequired, then has ExamClassDictDAO fill it with every exam
 * class and returns the DAO's count unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamClassDictRules : RulesBase<ExamClassDictDAO, ExamClassDictValidate>
    {
        public ExamClassDictRules(ExamClassDictDAO clsDAO) : base(clsDAO) { }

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

/*
 * Checks the exam class and the output list with CheckRequired, then lets ExamSubclassDictDAO fill
 * the list with that class's sub classes. The DAO matches the value against the class name column.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamSubclassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamSubclassDictRules : RulesBase<ExamSubclassDictDAO, ExamSubclassDictValidate>
    {
        public ExamSubclassDictRules(ExamSubclassDictDAO clsDAO) : base(clsDAO) { }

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

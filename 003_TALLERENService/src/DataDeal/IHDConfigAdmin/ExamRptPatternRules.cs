/*
 * Checks arguments with CheckRequired and forwards each exam report pattern lookup to
 * ExamRptPatternDAO, returning the DAO's count. The output arrays and strings are not checked: the
 * DAO creates the arrays itself and assigns the strings only on a match.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamRptPatternRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamRptPatternRules : RulesBase<ExamRptPatternDAO, ExamRptPatternValidate>
    {
        public ExamRptPatternRules(ExamRptPatternDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查项目，检查类别必填
        /// </summary>
        public int GetExamItemList(string strExamClass, string strExamSubClass, ref IHDExamItemList clsListExamItem)
        {
            // The exam class is required, but strExamSubClass is passed on unchecked because null
            // there means every sub class.
            m_clsValidate.CheckRequired(strExamClass, "strExamClass");
            m_clsValidate.CheckRequired(clsListExamItem, "clsListExamItem");
            return m_clsDAO.GetExamItemList(strExamClass, strExamSubClass, ref clsListExamItem);
        }

        /// <summary>
        /// 检查类别下的检查项目字典
        /// </summary>
        public int GetExamItemListByExamClass(string strExamClass, ref IHDDictList clsListExamItem)
        {
            m_clsValidate.CheckRequired(strExamClass, "strExamClass");
            m_clsValidate.CheckRequired(clsListExamItem, "clsListExamItem");
            return m_clsDAO.GetExamItemListByExamClass(strExamClass, ref clsListExamItem);
        }

        /// <summary>
        /// 检查项目所属的全部类别和子类
        /// </summary>
        public int GetExamClassAndSubClassList(string strExamCode, ref string[] aryExamClass, ref string[] aryExamSubClass)
        {
            // Only the code is checked, because the DAO allocates both arrays itself, so they may
            // be passed in as null.
            m_clsValidate.CheckRequired(strExamCode, "strExamCode");
            return m_clsDAO.GetExamClassAndSubClassList(strExamCode, ref aryExamClass, ref aryExamSubClass);
        }

        /// <summary>
        /// 检查项目所属的类别和子类
        /// </summary>
        public int GetExamClassAndSubClass(string strExamCode, ref string strExamClass, ref string strExamSubClass)
        {
            m_clsValidate.CheckRequired(strExamCode, "strExamCode");
            return m_clsDAO.GetExamClassAndSubClass(strExamCode, ref strExamClass, ref strExamSubClass);
        }

        /// <summary>
        /// 多个检查项目各自所属的类别和子类
        /// </summary>
        public int GetExamClassAndSubClassAry(string[] aryExamCode, ref string[] aryExamClass, ref string[] aryExamSubClass)
        {
            // Only the array itself is checked, not its elements. The DAO queries each element in
            // turn, and the result counts codes found, not rows.
            m_clsValidate.CheckRequired(aryExamCode, "aryExamCode");
            return m_clsDAO.GetExamClassAndSubClassAry(aryExamCode, ref aryExamClass, ref aryExamSubClass);
        }
    }
}

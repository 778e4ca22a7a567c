/*
 * Requires the result list through CheckRequired, then lets the DAO fill it with every other exam
 * class and return the count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OtherExamClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OtherExamClassDictRules : RulesBase<OtherExamClassDictDAO, OtherExamClassDictValidate>
    {
        public OtherExamClassDictRules(OtherExamClassDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 其他检查类别
        /// </summary>
        public int GetOtherExamClassList(ref IHDOtherExamClassDictList clsListOtherExamClass)
        {
            m_clsValidate.CheckRequired(clsListOtherExamClass, "clsListOtherExamClass");
            return m_clsDAO.GetOtherExamClassList(ref clsListOtherExamClass);
        }
    }
}

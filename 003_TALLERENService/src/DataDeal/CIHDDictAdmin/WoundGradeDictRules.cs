/*
 * Checks that the caller's wound-grade list is given, then has the DAO refill it and returns the
 * row count.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// WoundGradeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class WoundGradeDictRules : RulesBase<WoundGradeDictDAO, WoundGradeDictValidate>
    {
        public WoundGradeDictRules(WoundGradeDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 切口等级字典
        /// </summary>
        public int GetWoundGradeList(ref IHDWoundGradeList clsListWoundGrade)
        {
            // This check runs first, because the DAO would otherwise call Clear on a null list.
            m_clsValidate.CheckRequired(clsListWoundGrade, "clsListWoundGrade");
            return m_clsDAO.GetWoundGradeList(ref clsListWoundGrade);
        }
    }
}

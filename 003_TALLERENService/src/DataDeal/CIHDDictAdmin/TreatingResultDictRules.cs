/*
 * Checks that the caller's treating-result list is given, then has the DAO refill it and returns
 * the row count.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// TreatingResultDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class TreatingResultDictRules : RulesBase<TreatingResultDictDAO, TreatingResultDictValidate>
    {
        public TreatingResultDictRules(TreatingResultDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 治疗结果字典
        /// </summary>
        public int GetTreatingResultList(ref IHDTreatingResultList clsListTreatingResult)
        {
            // The list must be non-null, because the DAO clears and refills it in place.
            m_clsValidate.CheckRequired(clsListTreatingResult, "clsListTreatingResult");
            return m_clsDAO.GetTreatingResultList(ref clsListTreatingResult);
        }
    }
}

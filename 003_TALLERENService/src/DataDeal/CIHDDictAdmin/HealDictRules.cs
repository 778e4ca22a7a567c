/*
 * Checks that a heal list was passed, then delegates the full heal_dict load to HealDictDAO and
 * returns its count.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// HealDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class HealDictRules : RulesBase<HealDictDAO, HealDictValidate>
    {
        public HealDictRules(HealDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 愈合字典
        /// </summary>
        public int GetHealList(ref IHDHealList clsListHeal)
        {
            m_clsValidate.CheckRequired(clsListHeal, "clsListHeal");
            return m_clsDAO.GetHealList(ref clsListHeal);
        }
    }
}

/*
 * Checks that the list argument is given, then asks the DAO for the anaesthesia-method dictionary.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AnaesthesiaDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class AnaesthesiaDictRules : RulesBase<AnaesthesiaDictDAO, AnaesthesiaDictValidate>
    {
        public AnaesthesiaDictRules(AnaesthesiaDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 麻醉方法字典
        /// </summary>
        public int GetAnaesthesiaList(ref IHDAnaesthesiaList clsListAnaesthesia)
        {
            // The check comes first, so the DAO sees only a list that passed it.
            m_clsValidate.CheckRequired(clsListAnaesthesia, "clsListAnaesthesia");
            return m_clsDAO.GetAnaesthesiaList(ref clsListAnaesthesia);
        }
    }
}

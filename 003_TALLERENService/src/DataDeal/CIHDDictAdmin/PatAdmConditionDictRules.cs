/*
 * Runs CheckRequired on the admission condition list, then lets PatAdmConditionDictDAO fill it and
 * returns the DAO's value.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatAdmConditionDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatAdmConditionDictRules : RulesBase<PatAdmConditionDictDAO, PatAdmConditionDictValidate>
    {
        public PatAdmConditionDictRules(PatAdmConditionDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 入院病情字典
        /// </summary>
        public int GetPatAdmConditionList(ref IHDPatAdmConditionList clsListPatAdmCondition)
        {
            m_clsValidate.CheckRequired(clsListPatAdmCondition, "clsListPatAdmCondition");
            // The ref list is passed on unchanged, so the DAO fills the caller's own list object.
            return m_clsDAO.GetPatAdmConditionList(ref clsListPatAdmCondition);
        }
    }
}

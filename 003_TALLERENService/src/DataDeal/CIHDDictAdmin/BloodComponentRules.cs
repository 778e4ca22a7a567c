/*
 * Runs CheckRequired on the blood component list, then lets BloodComponentDAO fill that same
 * object by ref. The DAO's result passes straight back to the caller.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodComponentRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BloodComponentRules : RulesBase<BloodComponentDAO, BloodComponentValidate>
    {
        public BloodComponentRules(BloodComponentDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 血液成分字典
        /// </summary>
        public int GetBloodComponentList(ref IHDBloodComponentList clsListBloodComponent)
        {
            m_clsValidate.CheckRequired(clsListBloodComponent, "clsListBloodComponent");
            return m_clsDAO.GetBloodComponentList(ref clsListBloodComponent);
        }
    }
}

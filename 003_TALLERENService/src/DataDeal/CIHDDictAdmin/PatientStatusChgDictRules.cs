/*
 * Validates the status change list with CheckRequired, then lets PatientStatusChgDictDAO fill it
 * and passes its return value through.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusChgDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatientStatusChgDictRules : RulesBase<PatientStatusChgDictDAO, PatientStatusChgDictValidate>
    {
        public PatientStatusChgDictRules(PatientStatusChgDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人状态变化字典
        /// </summary>
        public int GetPatStatusChgList(ref IHDPatStatusChgList clsListPatStatusChg)
        {
            m_clsValidate.CheckRequired(clsListPatStatusChg, "clsListPatStatusChg");
            // The ref is forwarded, so the DAO works on the caller's own list variable.
            return m_clsDAO.GetPatStatusChgList(ref clsListPatStatusChg);
        }
    }
}

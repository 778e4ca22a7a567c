/*
 * Checks the patient class list with CheckRequired, then hands it by ref to PatientClassDictDAO
 * and returns what the DAO returns.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatientClassDictRules : RulesBase<PatientClassDictDAO, PatientClassDictValidate>
    {
        public PatientClassDictRules(PatientClassDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人类型字典
        /// </summary>
        public int GetPatClassList(ref IHDPatClassList clsListPatClass)
        {
            // The check comes before the DAO call, so the list is validated before any query.
            m_clsValidate.CheckRequired(clsListPatClass, "clsListPatClass");
            return m_clsDAO.GetPatClassList(ref clsListPatClass);
        }
    }
}

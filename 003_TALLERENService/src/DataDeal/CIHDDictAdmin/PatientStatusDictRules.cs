/*
 * Checks the patient status list with CheckRequired, then lets PatientStatusDictDAO fill it and
 * returns the DAO's value.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatientStatusDictRules : RulesBase<PatientStatusDictDAO, PatientStatusDictValidate>
    {
        public PatientStatusDictRules(PatientStatusDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病情状态字典
        /// </summary>
        public int GetPatientStatusList(ref IHDPatientStatusList clsListPatientStatus)
        {
            m_clsValidate.CheckRequired(clsListPatientStatus, "clsListPatientStatus");
            // The list is validated first, and only then is it handed to the DAO by ref.
            return m_clsDAO.GetPatientStatusList(ref clsListPatientStatus);
        }
    }
}

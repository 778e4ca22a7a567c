/*
 * Guards the two insurance account lookups: each method checks its required inputs through the
 * shared validator, then passes the same arguments to the DAO and returns its result unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// InsuranceAccountsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class InsuranceAccountsRules : RulesBase<InsuranceAccountsDAO, InsuranceAccountsValidate>
    {
        public InsuranceAccountsRules(InsuranceAccountsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人的医保号，病人ID必填
        /// </summary>
        public int GetInsuranceNo(string strPatientID, ref string strInsuranceNo)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientId");
            // strInsuranceNo is not checked because the DAO only writes to it.
            return m_clsDAO.GetInsuranceNo(strPatientID, ref strInsuranceNo);
        }

        /// <summary>
        /// 病人的医保账户，病人ID必填
        /// </summary>
        public int GetInsuranceAccount(string strPatientID, ref InsuranceAccountList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // The list is checked as well as the ID because the DAO fills the list the caller
            // passes and never creates one.
            m_clsValidate.CheckRequired(clsList, "clsListInsuranceAccount");
            return m_clsDAO.GetInsuranceAccount(strPatientID, ref clsList);
        }
    }
}

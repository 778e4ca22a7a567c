using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class InsuranceAccountsRules
    {
        /// <summary>
        /// 病人的医保号，病人ID必填
        /// </summary>
        public int GetInsuranceNo(string strPatientID, ref string strInsuranceNo)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientId");
            return m_clsDAO.GetInsuranceNo(strPatientID, ref strInsuranceNo);
        }

        /// <summary>
        /// 病人的医保账户，病人ID必填
        /// </summary>
        public int GetInsuranceAccount(string strPatientID, ref InsuranceAccountList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsList, "clsListInsuranceAccount");
            return m_clsDAO.GetInsuranceAccount(strPatientID, ref clsList);
        }
    }
}

/*
 * Guards the billed-item insurance catalogue query. Patient ID, charge type and the result list go
 * through the required-value check, in that order, before InsurCodeDictDAO runs.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InsurCodeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class InsurCodeDictRules : RulesBase<InsurCodeDictDAO, InsurCodeDictValidate>
    {
        public InsurCodeDictRules(InsurCodeDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 医保目录查询，病人ID、费别必填
        /// </summary>
        public int GetMIQueryList(string strPatientID, int nVisitID, string strChargeType, ref IHDINSUR_CODE_DICTLIST clsList)
        {
            // The visit number is an int and is not checked, so any value, including 0, reaches
            // the query as is.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            m_clsValidate.CheckRequired(clsList, "clsListMI");
            return m_clsDAO.GetMIQueryList(strPatientID, nVisitID, strChargeType, ref clsList);
        }
    }
}

/*
 * Checks the patient ID and the result list, then passes the lookup to MedicalCostsDAO and returns
 * its result.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// MedicalCostsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MedicalCostsRules : RulesBase<MedicalCostsDAO, MedicalCostsValidate>
    {
        public MedicalCostsRules(MedicalCostsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人医疗费用，病人ID必填
        /// </summary>
        public int GetMedicalCosts(string strPatID, int nVisitID, ref IHDMidecalCostsList clsList)
        {
            // nVisitID is not checked; it is bound to visit_id as given.
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            m_clsValidate.CheckRequired(clsList, "clsListMidecalCosts");
            return m_clsDAO.GetMedicalCosts(strPatID, nVisitID, ref clsList);
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    public partial class MedicalCostsRules
    {
        /// <summary>
        /// 病人医疗费用，病人ID必填
        /// </summary>
        public int GetMedicalCosts(string strPatID, int nVisitID, ref IHDMidecalCostsList clsList)
        {
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            m_clsValidate.CheckRequired(clsList, "clsListMidecalCosts");
            return m_clsDAO.GetMedicalCosts(strPatID, nVisitID, ref clsList);
        }
    }
}

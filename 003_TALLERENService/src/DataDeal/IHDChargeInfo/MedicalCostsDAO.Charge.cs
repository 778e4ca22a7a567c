using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    public partial class MedicalCostsDAO
    {
        /// <summary>
        /// 病人一次住院各费用类别的医疗费用
        /// </summary>
        public int GetMedicalCosts(string strPatID, int nVisitID, ref IHDMidecalCostsList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM medical_costs WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY fee_type")
                .P("patient_id", strPatID).P("visit_id", nVisitID), r => new IHDMidecalCosts
                {
                    strPatientId = S(r, "patient_id"), nVisitId = N(r, "visit_id"), strFeeType = S(r, "fee_type"), dCosts = D(r, "costs")
                });
        }
    }
}

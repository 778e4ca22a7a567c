/*
 * Reads the medical_costs rows of one patient's visit into an IHDMidecalCostsList, one
 * IHDMidecalCosts per row, through the Fill helper from DAOBase.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// MedicalCostsDAO：数据访问
    /// </summary>
    public class MedicalCostsDAO : DAOBase
    {
        public MedicalCostsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人一次住院各费用类别的医疗费用
        /// </summary>
        public int GetMedicalCosts(string strPatID, int nVisitID, ref IHDMidecalCostsList clsList)
        {
            // Rows come back sorted by fee_type, so the list is in fee-type order. Only four
            // columns are mapped; any other column selected by * is ignored.
            return Fill(clsList, Sql("SELECT * FROM medical_costs WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY fee_type")
                .SetParam("patient_id", strPatID).SetParam("visit_id", nVisitID), clsRow => new IHDMidecalCosts
                {
                    strPatientId = ReadString(clsRow, "patient_id"), nVisitId = ReadInt(clsRow, "visit_id"), strFeeType = ReadString(clsRow, "fee_type"), dCosts = ReadDouble(clsRow, "costs")
                });
        }
    }
}

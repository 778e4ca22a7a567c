using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class IHDPatDiagnosisListDAO
    {
        /// <summary>
        /// 病人就诊的病理生理对照
        /// </summary>
        public int GetPatDiagCompList(string strPatID, int nVisitID, ref IHDPatDiagCompList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM diag_comparing WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " ORDER BY diag_comp_group_code, diag_corr_code").P("patient_id", strPatID).P("visit_id", nVisitID), r =>
            {
                IHDPatDiagComp c = new IHDPatDiagComp();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.strDiagCompGroupName = S(r, "diag_comp_group_name");
                c.strDiagCompGroupCode = S(r, "diag_comp_group_code");
                c.strDiagCorrName = S(r, "diag_corr_name");
                c.strDiagCorrCode = S(r, "diag_corr_code");
                return c;
            });
        }
    }
}

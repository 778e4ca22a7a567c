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
                + " ORDER BY diag_comp_group_code, diag_corr_code").SetParam("patient_id", strPatID).SetParam("visit_id", nVisitID), clsRow =>
            {
                IHDPatDiagComp clsPatDiagComp = new IHDPatDiagComp();
                clsPatDiagComp.strPatientID = ReadString(clsRow, "patient_id");
                clsPatDiagComp.nVisitID = ReadInt(clsRow, "visit_id");
                clsPatDiagComp.strDiagCompGroupName = ReadString(clsRow, "diag_comp_group_name");
                clsPatDiagComp.strDiagCompGroupCode = ReadString(clsRow, "diag_comp_group_code");
                clsPatDiagComp.strDiagCorrName = ReadString(clsRow, "diag_corr_name");
                clsPatDiagComp.strDiagCorrCode = ReadString(clsRow, "diag_corr_code");
                return clsPatDiagComp;
            });
        }
    }
}

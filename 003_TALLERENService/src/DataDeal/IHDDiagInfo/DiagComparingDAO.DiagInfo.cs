using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class DiagComparingDAO
    {
        /// <summary>
        /// 插入一条病理生理对照
        /// </summary>
        public int InsertPatDiagComparing(IHDPatDiagComp c)
        {
            return Execute(Sql("INSERT INTO diag_comparing (patient_id, visit_id, diag_comp_group_name, diag_comp_group_code, diag_corr_name, diag_corr_code)"
                + " VALUES (:patient_id, :visit_id, :diag_comp_group_name, :diag_comp_group_code, :diag_corr_name, :diag_corr_code)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("diag_comp_group_name", c.strDiagCompGroupName)
                .P("diag_comp_group_code", c.strDiagCompGroupCode).P("diag_corr_name", c.strDiagCorrName).P("diag_corr_code", c.strDiagCorrCode));
        }

        /// <summary>
        /// 删除病人就诊的病理生理对照
        /// </summary>
        public int DeletePatDiagComp(string strPatID, int nVisitID)
        {
            return Execute(Sql("DELETE FROM diag_comparing WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("patient_id", strPatID).P("visit_id", nVisitID));
        }
    }
}

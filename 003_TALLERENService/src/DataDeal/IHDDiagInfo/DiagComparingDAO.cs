/*
 * Writes and removes rows of diag_comparing, which pair a patient visit with a comparison group
 * and a correlation by name and code; each method runs one statement and returns the rows it
 * touched.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagComparingDAO：数据访问
    /// </summary>
    public class DiagComparingDAO : DAOBase
    {
        public DiagComparingDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入一条病理生理对照
        /// </summary>
        public int InsertPatDiagComparing(IHDPatDiagComp clsPatDiagComp)
        {
            // Inserts exactly the six fields of one item; DiagComparingRules loops over a list and
            // sums these counts.
            return Execute(Sql("INSERT INTO diag_comparing (patient_id, visit_id, diag_comp_group_name, diag_comp_group_code, diag_corr_name, diag_corr_code)"
                + " VALUES (:patient_id, :visit_id, :diag_comp_group_name, :diag_comp_group_code, :diag_corr_name, :diag_corr_code)")
                .SetParam("patient_id", clsPatDiagComp.strPatientID).SetParam("visit_id", clsPatDiagComp.nVisitID).SetParam("diag_comp_group_name", clsPatDiagComp.strDiagCompGroupName)
                .SetParam("diag_comp_group_code", clsPatDiagComp.strDiagCompGroupCode).SetParam("diag_corr_name", clsPatDiagComp.strDiagCorrName).SetParam("diag_corr_code", clsPatDiagComp.strDiagCorrCode));
        }

        /// <summary>
        /// 删除病人就诊的病理生理对照
        /// </summary>
        public int DeletePatDiagComp(string strPatID, int nVisitID)
        {
            // Removes every comparison of the visit at once, returning 0 if none exist.
            return Execute(Sql("DELETE FROM diag_comparing WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatID).SetParam("visit_id", nVisitID));
        }
    }
}

/*
 * Inserts, updates and deletes patient diagnoses in diagnosis, where a row is identified by
 * patient ID, visit ID, diagnosis type and diagnosis number; each method returns the rows its
 * statement touched.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosisDAO：数据访问
    /// </summary>
    public class DiagnosisDAO : DAOBase
    {
        public DiagnosisDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入一条诊断
        /// </summary>
        public int InsertPatDiagnosis(IHDPatDiagnosis clsPatDiagnosis)
        {
            // All ten columns are bound from the object as they are, including the enum diagnosis
            // type, with no checks here.
            return Execute(Sql("INSERT INTO diagnosis (patient_id, visit_id, diagnosis_type, diag_no, diag_desc, diag_date, diag_days, diag_result, oper_treat_indicator, consulting_doctor)"
                + " VALUES (:patient_id, :visit_id, :diagnosis_type, :diag_no, :diag_desc, :diag_date, :diag_days, :diag_result, :oper_treat_indicator, :consulting_doctor)")
                .SetParam("patient_id", clsPatDiagnosis.strPatientID).SetParam("visit_id", clsPatDiagnosis.nVisitID).SetParam("diagnosis_type", clsPatDiagnosis.eDiagnosisType).SetParam("diag_no", clsPatDiagnosis.nDiagNo)
                .SetParam("diag_desc", clsPatDiagnosis.strDiagDesc).SetParam("diag_date", clsPatDiagnosis.dtDiagDate).SetParam("diag_days", clsPatDiagnosis.nDiagDays).SetParam("diag_result", clsPatDiagnosis.strDiagResult)
                .SetParam("oper_treat_indicator", clsPatDiagnosis.nOperTreatIndicator).SetParam("consulting_doctor", clsPatDiagnosis.strConsultingDoctor));
        }

        /// <summary>
        /// 按病人、就诊、类别、序号更新诊断内容
        /// </summary>
        public int UpdatePatDiagnosis(IHDPatDiagnosis clsPatDiagnosis)
        {
            // Only the six content columns change; the four key columns select the row, so an
            // update whose key matches nothing returns 0 and inserts nothing.
            return Execute(Sql("UPDATE diagnosis SET diag_desc = :diag_desc, diag_date = :diag_date, diag_days = :diag_days, diag_result = :diag_result,"
                + " oper_treat_indicator = :oper_treat_indicator, consulting_doctor = :consulting_doctor"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND diagnosis_type = :diagnosis_type AND diag_no = :diag_no")
                .SetParam("patient_id", clsPatDiagnosis.strPatientID).SetParam("visit_id", clsPatDiagnosis.nVisitID).SetParam("diagnosis_type", clsPatDiagnosis.eDiagnosisType).SetParam("diag_no", clsPatDiagnosis.nDiagNo)
                .SetParam("diag_desc", clsPatDiagnosis.strDiagDesc).SetParam("diag_date", clsPatDiagnosis.dtDiagDate).SetParam("diag_days", clsPatDiagnosis.nDiagDays).SetParam("diag_result", clsPatDiagnosis.strDiagResult)
                .SetParam("oper_treat_indicator", clsPatDiagnosis.nOperTreatIndicator).SetParam("consulting_doctor", clsPatDiagnosis.strConsultingDoctor));
        }

        /// <summary>
        /// 删除病人就诊的诊断，给了类别、序号时按其过滤
        /// </summary>
        public int DeletePatDiagnosis(IHDPatDiagnosis clsPatDiagnosis)
        {
            // The patient and visit always restrict the delete; a null type or number drops that
            // condition and widens it. Example: type set and number null removes all diagnoses of
            // that type for the visit, and both null remove all of the visit's diagnoses.
            StringBuilder sb = new StringBuilder("DELETE FROM diagnosis WHERE patient_id = :patient_id AND visit_id = :visit_id");
            if (clsPatDiagnosis.eDiagnosisType != null)
            {
                sb.Append(" AND diagnosis_type = :diagnosis_type");
            }
            if (clsPatDiagnosis.nDiagNo != null)
            {
                sb.Append(" AND diag_no = :diag_no");
            }
            // The optional bindings below must repeat the null tests above, so each appended
            // placeholder gets exactly one value.
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("patient_id", clsPatDiagnosis.strPatientID).SetParam("visit_id", clsPatDiagnosis.nVisitID);
            if (clsPatDiagnosis.eDiagnosisType != null)
            {
                clsQuery.SetParam("diagnosis_type", clsPatDiagnosis.eDiagnosisType);
            }
            if (clsPatDiagnosis.nDiagNo != null)
            {
                clsQuery.SetParam("diag_no", clsPatDiagnosis.nDiagNo);
            }
            // Returns the number of rows removed, which can be more than one.
            return Execute(clsQuery);
        }
    }
}

using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class IHDPatDiagnosisListDAO
    {
        /// <summary>
        /// 病人诊断（病人ID、住院次数、诊断类别、诊断序号），带入院时间
        /// </summary>
        public int GetPatDiagnosis(IHDPatDiagnosisQry q, ref IHDPatDiagnosisList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT g.*, v.admission_date_time FROM diagnosis g"
                + " LEFT JOIN pat_visit v ON v.patient_id = g.patient_id AND v.visit_id = g.visit_id WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND g.patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND g.visit_id = :visit_id");
            if (q.eDiagnosisType != null) sb.Append(" AND g.diagnosis_type = :diagnosis_type");
            if (q.nDiagnosisNo != null) sb.Append(" AND g.diag_no = :diag_no");
            ISQLQuery s = Sql(sb.Append(" ORDER BY g.patient_id, g.visit_id, g.diagnosis_type, g.diag_no").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.eDiagnosisType != null) s.P("diagnosis_type", q.eDiagnosisType);
            if (q.nDiagnosisNo != null) s.P("diag_no", q.nDiagnosisNo);
            return Fill(clsList, s, r =>
            {
                IHDPatDiagnosis clsDiagnosis = ReadPatDiagnosis(r);
                clsDiagnosis.strConsultingDoctor = S(r, "consulting_doctor");
                return clsDiagnosis;
            });
        }
    }
}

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
        public int GetPatDiagnosis(IHDPatDiagnosisQry clsPatDiagnosisQry, ref IHDPatDiagnosisList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT g.*, v.admission_date_time FROM diagnosis g"
                + " LEFT JOIN pat_visit v ON v.patient_id = g.patient_id AND v.visit_id = g.visit_id WHERE 1 = 1");
            if (clsPatDiagnosisQry.strPatientID != null)
            {
                sb.Append(" AND g.patient_id = :patient_id");
            }
            if (clsPatDiagnosisQry.nVisitID != null)
            {
                sb.Append(" AND g.visit_id = :visit_id");
            }
            if (clsPatDiagnosisQry.eDiagnosisType != null)
            {
                sb.Append(" AND g.diagnosis_type = :diagnosis_type");
            }
            if (clsPatDiagnosisQry.nDiagnosisNo != null)
            {
                sb.Append(" AND g.diag_no = :diag_no");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY g.patient_id, g.visit_id, g.diagnosis_type, g.diag_no").ToString());
            if (clsPatDiagnosisQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsPatDiagnosisQry.strPatientID);
            }
            if (clsPatDiagnosisQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsPatDiagnosisQry.nVisitID);
            }
            if (clsPatDiagnosisQry.eDiagnosisType != null)
            {
                clsQuery.SetParam("diagnosis_type", clsPatDiagnosisQry.eDiagnosisType);
            }
            if (clsPatDiagnosisQry.nDiagnosisNo != null)
            {
                clsQuery.SetParam("diag_no", clsPatDiagnosisQry.nDiagnosisNo);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDPatDiagnosis clsDiagnosis = ReadPatDiagnosis(clsRow);
                clsDiagnosis.strConsultingDoctor = ReadString(clsRow, "consulting_doctor");
                return clsDiagnosis;
            });
        }
    }
}

using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class IHDPatDiagnosisListDAO
    {
        /// <summary>
        /// 诊断行
        /// </summary>
        internal static IHDPatDiagnosis ReadPatDiagnosis(IDictionary r)
        {
            IHDPatDiagnosis c = new IHDPatDiagnosis();
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.eDiagnosisType = E<IHDEnumDiagnosisType>(r, "diagnosis_type");
            c.nDiagNo = N(r, "diag_no");
            c.strDiagDesc = S(r, "diag_desc");
            c.dtDiagDate = DT(r, "diag_date");
            c.nDiagDays = N(r, "diag_days");
            c.strDiagResult = S(r, "diag_result");
            c.nOperTreatIndicator = N(r, "oper_treat_indicator");
            c.dtAdmissionDateTime = DT(r, "admission_date_time");
            return c;
        }

        /// <summary>
        /// 诊断：bIn 时为在病区/科室的在院病人的，否则为病案由该医生（strRequestDoctorId）借阅的病人的；按诊断类别、病人、住院次过滤
        /// </summary>
        public int GetPatDiagnosis(IHDPatDiagnosisQry q, bool bIn, ref IHDPatDiagnosisList clsListPatDiagnosis)
        {
            StringBuilder sb = new StringBuilder();
            if (bIn)
            {
                sb.Append("SELECT g.*, h.admission_date_time FROM diagnosis g JOIN pats_in_hospital h ON h.patient_id = g.patient_id AND h.visit_id = g.visit_id WHERE 1 = 1");
                if (q.strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
                if (q.strDeptCode != null) sb.Append(" AND h.dept_code = :dept_code");
            }
            else
            {
                sb.Append("SELECT g.*, v.admission_date_time FROM diagnosis g JOIN mr_on_line o ON o.patient_id = g.patient_id AND o.visit_id = g.visit_id"
                    + " LEFT JOIN pat_visit v ON v.patient_id = g.patient_id AND v.visit_id = g.visit_id WHERE 1 = 1");
                if (q.strRequestDoctorId != null) sb.Append(" AND o.request_doctor_id = :doctor");
            }
            if (q.eDiagnosisType != null) sb.Append(" AND g.diagnosis_type = :diagnosis_type");
            if (q.strPatientID != null) sb.Append(" AND g.patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND g.visit_id = :visit_id");
            if (q.nDiagnosisNo != null) sb.Append(" AND g.diag_no = :diag_no");
            ISQLQuery s = Sql(sb.Append(" ORDER BY g.patient_id, g.visit_id, g.diagnosis_type, g.diag_no").ToString());
            if (bIn && q.strWardCode != null) s.P("ward_code", q.strWardCode);
            if (bIn && q.strDeptCode != null) s.P("dept_code", q.strDeptCode);
            if (!bIn && q.strRequestDoctorId != null) s.P("doctor", q.strRequestDoctorId);
            if (q.eDiagnosisType != null) s.P("diagnosis_type", q.eDiagnosisType);
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.nDiagnosisNo != null) s.P("diag_no", q.nDiagnosisNo);
            return Fill(clsListPatDiagnosis, s, r => ReadPatDiagnosis(r));
        }
    }
}

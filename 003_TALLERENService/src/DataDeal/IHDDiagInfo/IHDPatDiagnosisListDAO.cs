/*
 * Queries diagnoses and pathophysiology comparisons by building SQL text with optional filters and
 * binding named parameters through the DAOBase helpers. ReadPatDiagnosis is the shared row mapper.
 * The in-hospital and borrowed-record query uses it directly, and the plain patient query adds
 * consulting_doctor on top. Every diagnosis query joins another table to get admission_date_time
 * and orders results by patient, visit, diagnosis type and number.
 */
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// IHDPatDiagnosisListDAO：数据访问
    /// </summary>
    public class IHDPatDiagnosisListDAO : DAOBase
    {
        public IHDPatDiagnosisListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 诊断行
        /// </summary>
        internal static IHDPatDiagnosis ReadPatDiagnosis(IDictionary clsRow)
        {
            IHDPatDiagnosis clsPatDiagnosis = new IHDPatDiagnosis();
            clsPatDiagnosis.strPatientID = ReadString(clsRow, "patient_id");
            clsPatDiagnosis.nVisitID = ReadInt(clsRow, "visit_id");
            clsPatDiagnosis.eDiagnosisType = ReadEnum<IHDEnumDiagnosisType>(clsRow, "diagnosis_type");
            // The diagnosis table names this column diag_no, while diagnostic_category uses
            // diagnosis_no.
            clsPatDiagnosis.nDiagNo = ReadInt(clsRow, "diag_no");
            clsPatDiagnosis.strDiagDesc = ReadString(clsRow, "diag_desc");
            clsPatDiagnosis.dtDiagDate = ReadDateTime(clsRow, "diag_date");
            clsPatDiagnosis.nDiagDays = ReadInt(clsRow, "diag_days");
            clsPatDiagnosis.strDiagResult = ReadString(clsRow, "diag_result");
            clsPatDiagnosis.nOperTreatIndicator = ReadInt(clsRow, "oper_treat_indicator");
            clsPatDiagnosis.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
            return clsPatDiagnosis;
        }

        /// <summary>
        /// 诊断：bIn 时为在病区/科室的在院病人的，否则为病案由该医生（strRequestDoctorId）借阅的病人的；按诊断类别、病人、住院次过滤
        /// </summary>
        public int GetPatDiagnosis(IHDPatDiagnosisQry clsPatDiagnosisQry, bool bIn, ref IHDPatDiagnosisList clsListPatDiagnosis)
        {
            StringBuilder sb = new StringBuilder();
            // "WHERE 1 = 1" lets every optional filter be appended as " AND ..." whatever came
            // before it. The bIn branch inner-joins pats_in_hospital, so it returns only diagnoses
            // of patients listed there, and ward and dept filter on that table.
            if (bIn)
            {
                sb.Append("SELECT g.*, h.admission_date_time FROM diagnosis g JOIN pats_in_hospital h ON h.patient_id = g.patient_id AND h.visit_id = g.visit_id WHERE 1 = 1");
                if (clsPatDiagnosisQry.strWardCode != null)
                {
                    sb.Append(" AND h.ward_code = :ward_code");
                }
                if (clsPatDiagnosisQry.strDeptCode != null)
                {
                    sb.Append(" AND h.dept_code = :dept_code");
                }
            }
            else
            {
                // This branch inner-joins mr_on_line, keeping only visits that have a row there.
                // It left-joins pat_visit just for the admission time, which stays empty when no
                // visit row exists.
                sb.Append("SELECT g.*, v.admission_date_time FROM diagnosis g JOIN mr_on_line o ON o.patient_id = g.patient_id AND o.visit_id = g.visit_id"
                    + " LEFT JOIN pat_visit v ON v.patient_id = g.patient_id AND v.visit_id = g.visit_id WHERE 1 = 1");
                if (clsPatDiagnosisQry.strRequestDoctorId != null)
                {
                    sb.Append(" AND o.request_doctor_id = :doctor");
                }
            }
            // These filters apply in both branches. Ward and dept are ignored when bIn is false,
            // and the doctor filter is ignored when bIn is true.
            if (clsPatDiagnosisQry.eDiagnosisType != null)
            {
                sb.Append(" AND g.diagnosis_type = :diagnosis_type");
            }
            if (clsPatDiagnosisQry.strPatientID != null)
            {
                sb.Append(" AND g.patient_id = :patient_id");
            }
            if (clsPatDiagnosisQry.nVisitID != null)
            {
                sb.Append(" AND g.visit_id = :visit_id");
            }
            if (clsPatDiagnosisQry.nDiagnosisNo != null)
            {
                sb.Append(" AND g.diag_no = :diag_no");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY g.patient_id, g.visit_id, g.diagnosis_type, g.diag_no").ToString());
            // Binding repeats the bIn tests used to build the text, so a ward, dept or doctor
            // value is never bound to a query that lacks that placeholder. Example: bIn false with
            // strWardCode and strRequestDoctorId both set binds only :doctor, plus any of the
            // shared diagnosis filters.
            if (bIn && clsPatDiagnosisQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsPatDiagnosisQry.strWardCode);
            }
            if (bIn && clsPatDiagnosisQry.strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", clsPatDiagnosisQry.strDeptCode);
            }
            if (!bIn && clsPatDiagnosisQry.strRequestDoctorId != null)
            {
                clsQuery.SetParam("doctor", clsPatDiagnosisQry.strRequestDoctorId);
            }
            if (clsPatDiagnosisQry.eDiagnosisType != null)
            {
                clsQuery.SetParam("diagnosis_type", clsPatDiagnosisQry.eDiagnosisType);
            }
            if (clsPatDiagnosisQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsPatDiagnosisQry.strPatientID);
            }
            if (clsPatDiagnosisQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsPatDiagnosisQry.nVisitID);
            }
            if (clsPatDiagnosisQry.nDiagnosisNo != null)
            {
                clsQuery.SetParam("diag_no", clsPatDiagnosisQry.nDiagnosisNo);
            }
            return Fill(clsListPatDiagnosis, clsQuery, clsRow => ReadPatDiagnosis(clsRow));
        }

        /// <summary>
        /// 病人就诊的病理生理对照
        /// </summary>
        public int GetPatDiagCompList(string strPatID, int nVisitID, ref IHDPatDiagCompList clsList)
        {
            // Comparison rows are ordered by group code, then correlation code, so the entries of
            // one group stay together.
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

        /// <summary>
        /// 病人诊断（病人ID、住院次数、诊断类别、诊断序号），带入院时间
        /// </summary>
        public int GetPatDiagnosis(IHDPatDiagnosisQry clsPatDiagnosisQry, ref IHDPatDiagnosisList clsList)
        {
            // Unlike the bIn query, this one only left-joins pat_visit, so diagnoses appear even
            // without a visit row, and there is no ward, dept or doctor scope. The order of the
            // filters in the text doesn't matter because parameters are bound by name.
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
                // consulting_doctor must come from the g.* diagnosis columns, since
                // admission_date_time is the only other column selected.
                clsDiagnosis.strConsultingDoctor = ReadString(clsRow, "consulting_doctor");
                return clsDiagnosis;
            });
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class IHDPatDiagnosisListDAO
    {
        /// <summary>
        /// 病人诊断（病人ID、住院次数、诊断类别、诊断序号，空者不限），按类别与序号
        /// </summary>
        public int GetPatDiagnosis(IHDPatDiagnosisQry q, ref IHDPatDiagnosisList clsList)
        {
            NHibernate.ISQLQuery s = Sql("SELECT * FROM diagnosis WHERE (CAST(:patient_id AS varchar) IS NULL OR patient_id = :patient_id)"
                + " AND (CAST(:visit_id AS integer) IS NULL OR visit_id = :visit_id) AND (CAST(:diagnosis_type AS integer) IS NULL OR diagnosis_type = :diagnosis_type)"
                + " AND (CAST(:diag_no AS integer) IS NULL OR diag_no = :diag_no) ORDER BY patient_id, visit_id, diagnosis_type, diag_no")
                .P("patient_id", q.strPatientID).P("visit_id", q.nVisitID).P("diagnosis_type", q.eDiagnosisType).P("diag_no", q.nDiagnosisNo);
            return Fill(clsList, s, r => new IHDPatDiagnosis
            {
                strPatientID = S(r, "patient_id"),
                nVisitID = N(r, "visit_id"),
                eDiagnosisType = E<IHDEnumDiagnosisType>(r, "diagnosis_type"),
                nDiagNo = N(r, "diag_no"),
                strDiagDesc = S(r, "diag_desc"),
                dtDiagDate = DT(r, "diag_date"),
                nDiagDays = N(r, "diag_days"),
                strDiagResult = S(r, "diag_result"),
                nOperTreatIndicator = N(r, "oper_treat_indicator"),
                strConsultingDoctor = S(r, "consulting_doctor")
            });
        }
    }
}

using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class DiagnosisDAO
    {
        /// <summary>
        /// 插入一条诊断
        /// </summary>
        public int InsertPatDiagnosis(IHDPatDiagnosis c)
        {
            return Execute(Sql("INSERT INTO diagnosis (patient_id, visit_id, diagnosis_type, diag_no, diag_desc, diag_date, diag_days, diag_result, oper_treat_indicator, consulting_doctor)"
                + " VALUES (:patient_id, :visit_id, :diagnosis_type, :diag_no, :diag_desc, :diag_date, :diag_days, :diag_result, :oper_treat_indicator, :consulting_doctor)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("diagnosis_type", c.eDiagnosisType).P("diag_no", c.nDiagNo)
                .P("diag_desc", c.strDiagDesc).P("diag_date", c.dtDiagDate).P("diag_days", c.nDiagDays).P("diag_result", c.strDiagResult)
                .P("oper_treat_indicator", c.nOperTreatIndicator).P("consulting_doctor", c.strConsultingDoctor));
        }

        /// <summary>
        /// 按病人、就诊、类别、序号更新诊断内容
        /// </summary>
        public int UpdatePatDiagnosis(IHDPatDiagnosis c)
        {
            return Execute(Sql("UPDATE diagnosis SET diag_desc = :diag_desc, diag_date = :diag_date, diag_days = :diag_days, diag_result = :diag_result,"
                + " oper_treat_indicator = :oper_treat_indicator, consulting_doctor = :consulting_doctor"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND diagnosis_type = :diagnosis_type AND diag_no = :diag_no")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("diagnosis_type", c.eDiagnosisType).P("diag_no", c.nDiagNo)
                .P("diag_desc", c.strDiagDesc).P("diag_date", c.dtDiagDate).P("diag_days", c.nDiagDays).P("diag_result", c.strDiagResult)
                .P("oper_treat_indicator", c.nOperTreatIndicator).P("consulting_doctor", c.strConsultingDoctor));
        }

        /// <summary>
        /// 删除病人就诊的诊断，给了类别、序号时按其过滤
        /// </summary>
        public int DeletePatDiagnosis(IHDPatDiagnosis c)
        {
            StringBuilder sb = new StringBuilder("DELETE FROM diagnosis WHERE patient_id = :patient_id AND visit_id = :visit_id");
            if (c.eDiagnosisType != null) sb.Append(" AND diagnosis_type = :diagnosis_type");
            if (c.nDiagNo != null) sb.Append(" AND diag_no = :diag_no");
            ISQLQuery s = Sql(sb.ToString()).P("patient_id", c.strPatientID).P("visit_id", c.nVisitID);
            if (c.eDiagnosisType != null) s.P("diagnosis_type", c.eDiagnosisType);
            if (c.nDiagNo != null) s.P("diag_no", c.nDiagNo);
            return Execute(s);
        }
    }
}

using System;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class PatRecordListDAO
    {
        private const string PAT_RECORD_SELECT = "SELECT v.patient_id, v.visit_id, v.admission_date_time, v.discharge_date_time, v.alergy_drugs,"
            + " m.inp_no, m.name, m.sex, m.date_of_birth, m.identity, m.charge_type, m.mailing_address, m.zip_code, m.name_phonetic, d.dept_name,"
            + " CAST(date_part('year', age(v.discharge_date_time, m.date_of_birth)) AS integer) AS age,"
            + " (SELECT g.diag_desc FROM diagnosis g WHERE g.patient_id = v.patient_id AND g.visit_id = v.visit_id ORDER BY g.diagnosis_type, g.diag_no LIMIT 1) AS diagnosis_desc,"
            + " (SELECT g.diag_result FROM diagnosis g WHERE g.patient_id = v.patient_id AND g.visit_id = v.visit_id ORDER BY g.diagnosis_type, g.diag_no LIMIT 1) AS treat_result";

        /// <summary>
        /// 出院病人住院记录（v 住院、m 主索引、d 出院科室）的条件
        /// </summary>
        private ISQLQuery PatRecordQuery(string strSelect, IHDPatRecordQry q, string strTail)
        {
            bool bDiag = q.strListDiagnosisCode != null && q.strListDiagnosisCode.Count > 0;
            bool bSex = q.strListSex != null && q.strListSex.Count > 0;
            StringBuilder sb = new StringBuilder(strSelect + " FROM pat_visit v JOIN pat_master_index m ON m.patient_id = v.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = v.dept_discharge_from WHERE v.discharge_date_time IS NOT NULL");
            if (q.strPatientID != null) sb.Append(" AND v.patient_id = :patient_id");
            if (q.strInpNo != null) sb.Append(" AND m.inp_no = :inp_no");
            if (bDiag) sb.Append(" AND EXISTS (SELECT 1 FROM diagnostic_category c WHERE c.patient_id = v.patient_id AND c.visit_id = v.visit_id AND c.diagnosis_code IN (:diag_codes))");
            if (q.strOperationCode != null) sb.Append(" AND EXISTS (SELECT 1 FROM operation o WHERE o.patient_id = v.patient_id AND o.visit_id = v.visit_id AND o.operation_code = :operation_code)");
            if (q.strDoctorInCharge != null) sb.Append(" AND v.doctor_in_charge = :doctor");
            if (q.strDeptDischargeFrom != null) sb.Append(" AND v.dept_discharge_from = :dept");
            if (bSex) sb.Append(" AND m.sex IN (:sexes)");
            if (q.nDischargeAgeStart != null) sb.Append(" AND date_part('year', age(v.discharge_date_time, m.date_of_birth)) >= :age_from");
            if (q.nDischargeAgeEnd != null) sb.Append(" AND date_part('year', age(v.discharge_date_time, m.date_of_birth)) <= :age_to");
            if (q.dtAdmissionDateTimeFrom != null) sb.Append(" AND v.admission_date_time >= :adm_from");
            if (q.dtAdmissionDateTimeTo != null) sb.Append(" AND v.admission_date_time <= :adm_to");
            if (q.dtDischargeDateTimeFrom != null) sb.Append(" AND v.discharge_date_time >= :dis_from");
            if (q.dtDischargeDateTimeTo != null) sb.Append(" AND v.discharge_date_time <= :dis_to");
            ISQLQuery s = Sql(sb.Append(strTail).ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.strInpNo != null) s.P("inp_no", q.strInpNo);
            if (bDiag) s.SetParameterList("diag_codes", q.strListDiagnosisCode);
            if (q.strOperationCode != null) s.P("operation_code", q.strOperationCode);
            if (q.strDoctorInCharge != null) s.P("doctor", q.strDoctorInCharge);
            if (q.strDeptDischargeFrom != null) s.P("dept", q.strDeptDischargeFrom);
            if (bSex) s.SetParameterList("sexes", q.strListSex);
            if (q.nDischargeAgeStart != null) s.P("age_from", q.nDischargeAgeStart);
            if (q.nDischargeAgeEnd != null) s.P("age_to", q.nDischargeAgeEnd);
            if (q.dtAdmissionDateTimeFrom != null) s.P("adm_from", q.dtAdmissionDateTimeFrom);
            if (q.dtAdmissionDateTimeTo != null) s.P("adm_to", q.dtAdmissionDateTimeTo);
            if (q.dtDischargeDateTimeFrom != null) s.P("dis_from", q.dtDischargeDateTimeFrom);
            if (q.dtDischargeDateTimeTo != null) s.P("dis_to", q.dtDischargeDateTimeTo);
            return s;
        }

        /// <summary>
        /// 病案检索；nPageIndex 为 0 时全部，否则为该页（页号从 1 起）
        /// </summary>
        public int SearchPatRecord(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatRecordQry q, ref IHDPatRecordList clsList)
        {
            bool bPage = nPageIndex > 0;
            ISQLQuery s = PatRecordQuery(PAT_RECORD_SELECT, q, " ORDER BY v.patient_id, v.visit_id" + (bPage ? " LIMIT :page_size OFFSET :page_offset" : ""));
            if (bPage)
            {
                nPageCount = (nRecordCount + nPageSize - 1) / nPageSize;
                s.P("page_size", nPageSize).P("page_offset", (nPageIndex - 1) * nPageSize);
            }
            return Fill(clsList, s, r =>
            {
                IHDPatRecord c = new IHDPatRecord();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.strInpNo = S(r, "inp_no");
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.dtDateOfBirth = DT(r, "date_of_birth");
                c.strIdentity = S(r, "identity");
                c.strChargeType = S(r, "charge_type");
                c.strMailingAddress = S(r, "mailing_address");
                c.strZipCode = S(r, "zip_code");
                c.dtAdmissionDateTime = DT(r, "admission_date_time");
                c.dtDischargeDateTime = DT(r, "discharge_date_time");
                c.strDiagnosisDesc = S(r, "diagnosis_desc");
                c.strTreatResult = S(r, "treat_result");
                c.strDeptName = S(r, "dept_name");
                c.strNamePhonetic = S(r, "name_phonetic");
                c.nAge = N(r, "age");
                c.strAlergyDrugs = S(r, "alergy_drugs");
                return c;
            });
        }

        /// <summary>
        /// 符合条件的病案数
        /// </summary>
        public int SearchPatRecordCount(IHDPatRecordQry q, ref int nCount)
        {
            nCount = Convert.ToInt32(Scalar(PatRecordQuery("SELECT count(*)", q, "")));
            return nCount;
        }
    }
}

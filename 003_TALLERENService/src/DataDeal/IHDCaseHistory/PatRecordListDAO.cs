/*
 * Searches discharged visits with a set of optional filters, either all at once or one page at a
 * time, and counts the matches. PatRecordQuery is the single place where filters become SQL. The
 * caller supplies the select list and the tail (ordering, paging), so the search and the count
 * apply identical conditions. Each filter is written in two passes, first the SQL text and then
 * its parameter binding, under the same null test.
 */
using System;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatRecordListDAO：数据访问
    /// </summary>
    public class PatRecordListDAO : DAOBase
    {
        public PatRecordListDAO(ISession session) : base(session) { }

        /// <summary>
        /// Age is whole years at discharge, not today. The diagnosis text and result both come from
        /// the same first diagnosis row, ordered by type then number, and are null when the visit
        /// has none.
        /// </summary>
        private const string PAT_RECORD_SELECT = "SELECT v.patient_id, v.visit_id, v.admission_date_time, v.discharge_date_time, v.alergy_drugs,"
            + " m.inp_no, m.name, m.sex, m.date_of_birth, m.identity, m.charge_type, m.mailing_address, m.zip_code, m.name_phonetic, d.dept_name,"
            + " CAST(date_part('year', age(v.discharge_date_time, m.date_of_birth)) AS integer) AS age,"
            + " (SELECT g.diag_desc FROM diagnosis g WHERE g.patient_id = v.patient_id AND g.visit_id = v.visit_id ORDER BY g.diagnosis_type, g.diag_no LIMIT 1) AS diagnosis_desc,"
            + " (SELECT g.diag_result FROM diagnosis g WHERE g.patient_id = v.patient_id AND g.visit_id = v.visit_id ORDER BY g.diagnosis_type, g.diag_no LIMIT 1) AS treat_result";

        /// <summary>
        /// 出院病人住院记录（v 住院、m 主索引、d 出院科室）的条件
        /// </summary>
        private ISQLQuery PatRecordQuery(string strSelect, IHDPatRecordQry clsPatRecordQry, string strTail)
        {
            // A null or empty list counts as no filter, which also keeps an empty IN () out of the
            // SQL.
            bool bDiag = clsPatRecordQry.strListDiagnosisCode != null && clsPatRecordQry.strListDiagnosisCode.Count > 0;
            bool bSex = clsPatRecordQry.strListSex != null && clsPatRecordQry.strListSex.Count > 0;
            // The base condition restricts the search to discharged visits; every optional filter
            // is then appended with AND.
            StringBuilder sb = new StringBuilder(strSelect + " FROM pat_visit v JOIN pat_master_index m ON m.patient_id = v.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = v.dept_discharge_from WHERE v.discharge_date_time IS NOT NULL");
            if (clsPatRecordQry.strPatientID != null)
            {
                sb.Append(" AND v.patient_id = :patient_id");
            }
            if (clsPatRecordQry.strInpNo != null)
            {
                sb.Append(" AND m.inp_no = :inp_no");
            }
            // The diagnosis and operation filters use EXISTS, so a visit with several matching
            // rows is still returned once.
            if (bDiag)
            {
                sb.Append(" AND EXISTS (SELECT 1 FROM diagnostic_category c WHERE c.patient_id = v.patient_id AND c.visit_id = v.visit_id AND c.diagnosis_code IN (:diag_codes))");
            }
            if (clsPatRecordQry.strOperationCode != null)
            {
                sb.Append(" AND EXISTS (SELECT 1 FROM operation o WHERE o.patient_id = v.patient_id AND o.visit_id = v.visit_id AND o.operation_code = :operation_code)");
            }
            if (clsPatRecordQry.strDoctorInCharge != null)
            {
                sb.Append(" AND v.doctor_in_charge = :doctor");
            }
            // This is the discharge department, the same one whose name is selected.
            if (clsPatRecordQry.strDeptDischargeFrom != null)
            {
                sb.Append(" AND v.dept_discharge_from = :dept");
            }
            if (bSex)
            {
                sb.Append(" AND m.sex IN (:sexes)");
            }
            // The age bounds are inclusive and recompute the same at-discharge age as the select
            // list. For example, 18 to 65 keeps a patient discharged at 65 years and 11 months
            // (whole years 65) but not one aged 66.
            if (clsPatRecordQry.nDischargeAgeStart != null)
            {
                sb.Append(" AND date_part('year', age(v.discharge_date_time, m.date_of_birth)) >= :age_from");
            }
            if (clsPatRecordQry.nDischargeAgeEnd != null)
            {
                sb.Append(" AND date_part('year', age(v.discharge_date_time, m.date_of_birth)) <= :age_to");
            }
            // Admission and discharge date bounds are inclusive on both ends.
            if (clsPatRecordQry.dtAdmissionDateTimeFrom != null)
            {
                sb.Append(" AND v.admission_date_time >= :adm_from");
            }
            if (clsPatRecordQry.dtAdmissionDateTimeTo != null)
            {
                sb.Append(" AND v.admission_date_time <= :adm_to");
            }
            if (clsPatRecordQry.dtDischargeDateTimeFrom != null)
            {
                sb.Append(" AND v.discharge_date_time >= :dis_from");
            }
            if (clsPatRecordQry.dtDischargeDateTimeTo != null)
            {
                sb.Append(" AND v.discharge_date_time <= :dis_to");
            }
            // Parameters are bound only after the full text exists. Each binding below must stay
            // under the same test as its condition above, since leaving a name in the SQL unbound
            // breaks the query.
            ISQLQuery clsQuery = Sql(sb.Append(strTail).ToString());
            if (clsPatRecordQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsPatRecordQry.strPatientID);
            }
            if (clsPatRecordQry.strInpNo != null)
            {
                clsQuery.SetParam("inp_no", clsPatRecordQry.strInpNo);
            }
            if (bDiag)
            {
                clsQuery.SetParameterList("diag_codes", clsPatRecordQry.strListDiagnosisCode);
            }
            if (clsPatRecordQry.strOperationCode != null)
            {
                clsQuery.SetParam("operation_code", clsPatRecordQry.strOperationCode);
            }
            if (clsPatRecordQry.strDoctorInCharge != null)
            {
                clsQuery.SetParam("doctor", clsPatRecordQry.strDoctorInCharge);
            }
            if (clsPatRecordQry.strDeptDischargeFrom != null)
            {
                clsQuery.SetParam("dept", clsPatRecordQry.strDeptDischargeFrom);
            }
            if (bSex)
            {
                clsQuery.SetParameterList("sexes", clsPatRecordQry.strListSex);
            }
            if (clsPatRecordQry.nDischargeAgeStart != null)
            {
                clsQuery.SetParam("age_from", clsPatRecordQry.nDischargeAgeStart);
            }
            if (clsPatRecordQry.nDischargeAgeEnd != null)
            {
                clsQuery.SetParam("age_to", clsPatRecordQry.nDischargeAgeEnd);
            }
            if (clsPatRecordQry.dtAdmissionDateTimeFrom != null)
            {
                clsQuery.SetParam("adm_from", clsPatRecordQry.dtAdmissionDateTimeFrom);
            }
            if (clsPatRecordQry.dtAdmissionDateTimeTo != null)
            {
                clsQuery.SetParam("adm_to", clsPatRecordQry.dtAdmissionDateTimeTo);
            }
            if (clsPatRecordQry.dtDischargeDateTimeFrom != null)
            {
                clsQuery.SetParam("dis_from", clsPatRecordQry.dtDischargeDateTimeFrom);
            }
            if (clsPatRecordQry.dtDischargeDateTimeTo != null)
            {
                clsQuery.SetParam("dis_to", clsPatRecordQry.dtDischargeDateTimeTo);
            }
            return clsQuery;
        }

        /// <summary>
        /// 病案检索；nPageIndex 为 0 时全部，否则为该页（页号从 1 起）
        /// </summary>
        public int SearchPatRecord(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatRecordQry clsPatRecordQry, ref IHDPatRecordList clsList)
        {
            // A page index of 0 or below means no paging: no LIMIT is added and nPageCount is left
            // as the caller passed it.
            bool bPage = nPageIndex > 0;
            // The paging clause comes after the ORDER BY, so pages are cut from a stable order of
            // patient then visit.
            ISQLQuery clsQuery = PatRecordQuery(PAT_RECORD_SELECT, clsPatRecordQry, " ORDER BY v.patient_id, v.visit_id" + (bPage ? " LIMIT :page_size OFFSET :page_offset" : ""));
            if (bPage)
            {
                // The page count rounds up from the caller's record count. For example, 45 records
                // at 20 per page gives (45 + 19) / 20 = 3, and page 3 starts at offset (3 - 1) *
                // 20 = 40.
                nPageCount = (nRecordCount + nPageSize - 1) / nPageSize;
                clsQuery.SetParam("page_size", nPageSize).SetParam("page_offset", (nPageIndex - 1) * nPageSize);
            }
            // Each row is mapped field by field by column name; age is the computed at-discharge
            // value.
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDPatRecord clsPatRecord = new IHDPatRecord();
                clsPatRecord.strPatientID = ReadString(clsRow, "patient_id");
                clsPatRecord.nVisitID = ReadInt(clsRow, "visit_id");
                clsPatRecord.strInpNo = ReadString(clsRow, "inp_no");
                clsPatRecord.strName = ReadString(clsRow, "name");
                clsPatRecord.strSex = ReadString(clsRow, "sex");
                clsPatRecord.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                clsPatRecord.strIdentity = ReadString(clsRow, "identity");
                clsPatRecord.strChargeType = ReadString(clsRow, "charge_type");
                clsPatRecord.strMailingAddress = ReadString(clsRow, "mailing_address");
                clsPatRecord.strZipCode = ReadString(clsRow, "zip_code");
                clsPatRecord.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
                clsPatRecord.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
                clsPatRecord.strDiagnosisDesc = ReadString(clsRow, "diagnosis_desc");
                clsPatRecord.strTreatResult = ReadString(clsRow, "treat_result");
                clsPatRecord.strDeptName = ReadString(clsRow, "dept_name");
                clsPatRecord.strNamePhonetic = ReadString(clsRow, "name_phonetic");
                clsPatRecord.nAge = ReadInt(clsRow, "age");
                clsPatRecord.strAlergyDrugs = ReadString(clsRow, "alergy_drugs");
                return clsPatRecord;
            });
        }

        /// <summary>
        /// 符合条件的病案数
        /// </summary>
        public int SearchPatRecordCount(IHDPatRecordQry clsPatRecordQry, ref int nCount)
        {
            // The count reuses the same filters with an empty tail, so there is no ORDER BY or
            // LIMIT; the value is both written to nCount and returned.
            nCount = Convert.ToInt32(Scalar(PatRecordQuery("SELECT count(*)", clsPatRecordQry, "")));
            return nCount;
        }
    }
}

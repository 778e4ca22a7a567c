using System;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDIntegView
{
    public partial class IntegViewDAO
    {
        /// <summary>
        /// 检查主记录（exam_master）
        /// </summary>
        public int SearchExamSummaryList(PatientInfo p, string visitID, ref ExamInfoList clsList)
        {
            string strPatientID = p.OriginalPatientID ?? p.PatientID;
            bool bVisit = !string.IsNullOrEmpty(visitID);
            ISQLQuery s = Sql("SELECT * FROM exam_master WHERE patient_id = :patient_id" + (bVisit ? " AND visit_id = :visit_id" : "")
                + " ORDER BY exam_date_time, exam_no").P("patient_id", strPatientID);
            if (bVisit) s.P("visit_id", Convert.ToInt32(visitID));
            return Fill(clsList, s, r =>
            {
                ExamInfo c = new ExamInfo();
                c.DateTimeExam = DT(r, "exam_date_time") ?? default(DateTime);
                c.ExamClass = S(r, "exam_class");
                c.ExamSubClass = S(r, "exam_sub_class");
                c.ResultStatus = S(r, "result_status");
                c.HospitalCode = p.OriginalHospitalID;
                c.DateTimeExamReq = DT(r, "req_date_time") ?? default(DateTime);
                c.DateTimeExamReport = DT(r, "report_date_time") ?? default(DateTime);
                c.DoctorReq = S(r, "req_physician");
                c.DoctorExam = S(r, "performed_by");
                c.DoctorReport = S(r, "reporter");
                c.IndexList.Add(S(r, "patient_id"));
                c.IndexList.Add(S(r, "exam_no"));
                return c;
            });
        }

        /// <summary>
        /// 化验主记录（lab_test_master）
        /// </summary>
        public int SearchLabTestInfoList(PatientInfo p, string visitID, ref LabTestInfoList clsList)
        {
            string strPatientID = p.OriginalPatientID ?? p.PatientID;
            bool bVisit = !string.IsNullOrEmpty(visitID);
            ISQLQuery s = Sql("SELECT * FROM lab_test_master WHERE patient_id = :patient_id" + (bVisit ? " AND visit_id = :visit_id" : "")
                + " ORDER BY requested_date_time, test_no").P("patient_id", strPatientID);
            if (bVisit) s.P("visit_id", Convert.ToInt32(visitID));
            return Fill(clsList, s, r =>
            {
                LabTestInfo c = new LabTestInfo();
                c.DateTimeLabTest = DT(r, "requested_date_time") ?? default(DateTime);
                c.LabTestType = S(r, "subject");
                c.Speciman = S(r, "specimen");
                c.LabTestState = S(r, "result_status");
                c.HospitalCode = p.OriginalHospitalID;
                c.IndexList.Add(S(r, "patient_id"));
                c.IndexList.Add(S(r, "test_no"));
                return c;
            });
        }

        /// <summary>
        /// 活动索引（act_index，描述项在 act_index_depict），按活动时间排序；给出的条件才参与过滤
        /// </summary>
        public int SearchActIndex(ActIndexQry q, ref ActIndexList clsList)
        {
            bool bCodes = q.ActCodes != null && q.ActCodes.Length > 0;
            StringBuilder sb = new StringBuilder("SELECT * FROM act_index WHERE 1 = 1");
            if (bCodes) sb.Append(" AND act_code IN (:act_codes)");
            if (q.ActTime != null) sb.Append(" AND act_time >= :act_time");
            if (q.ActEndTime != null) sb.Append(" AND act_time <= :act_end_time");
            if (q.HospitalCode != null) sb.Append(" AND hospital_code = :hospital_code");
            if (q.HospitalCodeNotInclude != null) sb.Append(" AND hospital_code <> :hospital_code_not_include");
            if (q.PatLocalID != null) sb.Append(" AND pat_local_id = :pat_local_id");
            if (q.PatID != null) sb.Append(" AND pat_id = :pat_id");
            if (q.VisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (q.VisitDate != null) sb.Append(" AND visit_date_time = :visit_date");
            ISQLQuery s = Sql(sb.Append(" ORDER BY act_time, serial_no").ToString());
            if (bCodes) s.SetParameterList("act_codes", q.ActCodes);
            if (q.ActTime != null) s.P("act_time", q.ActTime);
            if (q.ActEndTime != null) s.P("act_end_time", q.ActEndTime);
            if (q.HospitalCode != null) s.P("hospital_code", q.HospitalCode);
            if (q.HospitalCodeNotInclude != null) s.P("hospital_code_not_include", q.HospitalCodeNotInclude);
            if (q.PatLocalID != null) s.P("pat_local_id", q.PatLocalID);
            if (q.PatID != null) s.P("pat_id", q.PatID);
            if (q.VisitID != null) s.P("visit_id", q.VisitID);
            if (q.VisitDate != null) s.P("visit_date", q.VisitDate);
            ActIndexList clsFound = new ActIndexList();
            int nCount = Fill(clsFound, s, r =>
            {
                IntegViewActIndex c = new IntegViewActIndex();
                c.SerialNo = L(r, "serial_no") ?? 0;
                c.ActCode = S(r, "act_code");
                c.ActTime = DT(r, "act_time");
                c.ActEndTime = DT(r, "act_end_time");
                c.HospitalCode = S(r, "hospital_code");
                c.Hospital = S(r, "hospital") ?? q.HospitalName;
                c.HospitalAlias = S(r, "hospital_alias");
                c.PatLocalID = S(r, "pat_local_id");
                c.PatID = S(r, "pat_id");
                c.VisitDateTime = DT(r, "visit_date_time");
                c.VisitID = N(r, "visit_id");
                c.Subject = S(r, "subject");
                c.LabTestState = S(r, "lab_test_state");
                c.ExamState = S(r, "exam_state");
                c.OperationState = S(r, "operation_state");
                return c;
            });
            if (nCount > 0)
            {
                Dictionary<long, IntegViewActIndex> dict = new Dictionary<long, IntegViewActIndex>();
                clsFound.ForEach(a => dict[a.SerialNo] = a);
                ISQLQuery d = Sql("SELECT serial_no, depict FROM act_index_depict WHERE serial_no IN (:serials) ORDER BY serial_no, depict_no");
                d.SetParameterList("serials", new List<long>(dict.Keys));
                foreach (System.Collections.IDictionary r in Select(d))
                {
                    dict[L(r, "serial_no").Value].ActDepictList.Add(S(r, "depict"));
                }
            }
            clsList.Clear();
            clsList.AddRange(clsFound);
            return nCount;
        }

        /// <summary>
        /// ADT 日志（adt_log），动作代码为动作数值所代表的字符（如 67 即 "C"）
        /// </summary>
        public int SearchADTLogList(ADTLogQry q, ref ADTLogList clsList)
        {
            bool bCodes = q.ActionCodes != null && q.ActionCodes.Length > 0;
            StringBuilder sb = new StringBuilder("SELECT visit_id, log_date_time, chr(action) AS action_code FROM adt_log WHERE 1 = 1");
            if (q.PatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (q.VisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (bCodes) sb.Append(" AND chr(action) IN (:action_codes)");
            ISQLQuery s = Sql(sb.Append(" ORDER BY log_date_time").ToString());
            if (q.PatientID != null) s.P("patient_id", q.PatientID);
            if (q.VisitID != null) s.P("visit_id", q.VisitID);
            if (bCodes) s.SetParameterList("action_codes", q.ActionCodes);
            return Fill(clsList, s, r =>
            {
                ADTLog c = new ADTLog();
                c.VisitID = N(r, "visit_id") ?? 0;
                c.LogDateTime = DT(r, "log_date_time") ?? default(DateTime);
                c.ActionCode = S(r, "action_code");
                return c;
            });
        }
    }
}

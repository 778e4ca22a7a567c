/*
 * Reads the patient-history data behind an integrated view: exam and lab master rows for one
 * patient, activity index rows with their description lines, and ADT log entries. Each search adds
 * SQL only for the conditions supplied, binds those same conditions in a second pass, and maps the
 * rows into the caller's list through Fill. The exam, lab and ADT mappings turn null dates and
 * numbers into defaults, while activity index rows keep their times nullable. SearchActIndex is
 * the only search that runs a second query, which attaches descriptions by serial number.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDIntegView
{
    /// <summary>
    /// IntegViewDAO：数据访问
    /// </summary>
    public class IntegViewDAO : DAOBase
    {
        public IntegViewDAO(ISession session) : base(session) { }

        /// <summary>
        /// 检查主记录（exam_master）
        /// </summary>
        public int SearchExamSummaryList(PatientInfo clsPatientInfo, string visitID, ref ExamInfoList clsList)
        {
            // ?? falls back to PatientID only when OriginalPatientID is null; the chosen ID
            // filters exam_master.patient_id.
            string strPatientID = clsPatientInfo.OriginalPatientID ?? clsPatientInfo.PatientID;
            // A null or empty visitID means all visits. Otherwise it must be numeric text, because
            // Convert.ToInt32 throws FormatException on anything else; for example, "3" binds 3.
            bool bVisit = !string.IsNullOrEmpty(visitID);
            ISQLQuery clsQuery = Sql("SELECT * FROM exam_master WHERE patient_id = :patient_id" + (bVisit ? " AND visit_id = :visit_id" : "")
                + " ORDER BY exam_date_time, exam_no").SetParam("patient_id", strPatientID);
            if (bVisit)
            {
                clsQuery.SetParam("visit_id", Convert.ToInt32(visitID));
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                ExamInfo clsExamInfo = new ExamInfo();
                // Missing exam, request and report times become DateTime.MinValue rather than
                // null.
                clsExamInfo.DateTimeExam = ReadDateTime(clsRow, "exam_date_time") ?? default(DateTime);
                clsExamInfo.ExamClass = ReadString(clsRow, "exam_class");
                clsExamInfo.ExamSubClass = ReadString(clsRow, "exam_sub_class");
                clsExamInfo.ResultStatus = ReadString(clsRow, "result_status");
                // The hospital code comes from the caller's patient info, not from the row, so
                // every result of one call carries the same code.
                clsExamInfo.HospitalCode = clsPatientInfo.OriginalHospitalID;
                clsExamInfo.DateTimeExamReq = ReadDateTime(clsRow, "req_date_time") ?? default(DateTime);
                clsExamInfo.DateTimeExamReport = ReadDateTime(clsRow, "report_date_time") ?? default(DateTime);
                clsExamInfo.DoctorReq = ReadString(clsRow, "req_physician");
                clsExamInfo.DoctorExam = ReadString(clsRow, "performed_by");
                clsExamInfo.DoctorReport = ReadString(clsRow, "reporter");
                // IndexList receives patient_id first and exam_no second, and anything reading it
                // by position relies on that order.
                clsExamInfo.IndexList.Add(ReadString(clsRow, "patient_id"));
                clsExamInfo.IndexList.Add(ReadString(clsRow, "exam_no"));
                return clsExamInfo;
            });
        }

        /// <summary>
        /// 化验主记录（lab_test_master）
        /// </summary>
        public int SearchLabTestInfoList(PatientInfo clsPatientInfo, string visitID, ref LabTestInfoList clsList)
        {
            // Handles the patient ID and visit the same way as the exam search, but against
            // lab_test_master, ordered by request time and then test number.
            string strPatientID = clsPatientInfo.OriginalPatientID ?? clsPatientInfo.PatientID;
            bool bVisit = !string.IsNullOrEmpty(visitID);
            ISQLQuery clsQuery = Sql("SELECT * FROM lab_test_master WHERE patient_id = :patient_id" + (bVisit ? " AND visit_id = :visit_id" : "")
                + " ORDER BY requested_date_time, test_no").SetParam("patient_id", strPatientID);
            if (bVisit)
            {
                clsQuery.SetParam("visit_id", Convert.ToInt32(visitID));
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                LabTestInfo clsLabTestInfo = new LabTestInfo();
                clsLabTestInfo.DateTimeLabTest = ReadDateTime(clsRow, "requested_date_time") ?? default(DateTime);
                clsLabTestInfo.LabTestType = ReadString(clsRow, "subject");
                clsLabTestInfo.Speciman = ReadString(clsRow, "specimen");
                clsLabTestInfo.LabTestState = ReadString(clsRow, "result_status");
                clsLabTestInfo.HospitalCode = clsPatientInfo.OriginalHospitalID;
                // IndexList receives patient_id and then test_no, in the same order as the exam
                // mapping.
                clsLabTestInfo.IndexList.Add(ReadString(clsRow, "patient_id"));
                clsLabTestInfo.IndexList.Add(ReadString(clsRow, "test_no"));
                return clsLabTestInfo;
            });
        }

        /// <summary>
        /// 活动索引（act_index，描述项在 act_index_depict），按活动时间排序；给出的条件才参与过滤
        /// </summary>
        public int SearchActIndex(ActIndexQry clsActIndexQry, ref ActIndexList clsList)
        {
            // ActCodes is an array; a null or zero-length array adds no code filter rather than
            // matching nothing.
            bool bCodes = clsActIndexQry.ActCodes != null && clsActIndexQry.ActCodes.Length > 0;
            // WHERE 1 = 1 lets every optional filter below begin with AND, whatever its position.
            StringBuilder sb = new StringBuilder("SELECT * FROM act_index WHERE 1 = 1");
            if (bCodes)
            {
                sb.Append(" AND act_code IN (:act_codes)");
            }
            // ActTime and ActEndTime bound act_time inclusively on both sides; the table's
            // act_end_time is never compared.
            if (clsActIndexQry.ActTime != null)
            {
                sb.Append(" AND act_time >= :act_time");
            }
            if (clsActIndexQry.ActEndTime != null)
            {
                sb.Append(" AND act_time <= :act_end_time");
            }
            if (clsActIndexQry.HospitalCode != null)
            {
                sb.Append(" AND hospital_code = :hospital_code");
            }
            if (clsActIndexQry.HospitalCodeNotInclude != null)
            {
                // With <>, rows whose hospital_code is null are also left out, because SQL treats
                // a comparison with null as unknown.
                sb.Append(" AND hospital_code <> :hospital_code_not_include");
            }
            if (clsActIndexQry.PatLocalID != null)
            {
                sb.Append(" AND pat_local_id = :pat_local_id");
            }
            if (clsActIndexQry.PatID != null)
            {
                sb.Append(" AND pat_id = :pat_id");
            }
            if (clsActIndexQry.VisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsActIndexQry.VisitDate != null)
            {
                // VisitDate must equal visit_date_time exactly; there is no day range.
                sb.Append(" AND visit_date_time = :visit_date");
            }
            // When every condition is null, the query returns the whole act_index table in
            // act_time, serial_no order.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY act_time, serial_no").ToString());
            // These bindings repeat the clause conditions one for one. A new filter needs both its
            // clause and its binding, under the same name and the same test, or the statement and
            // its parameters no longer match.
            if (bCodes)
            {
                clsQuery.SetParameterList("act_codes", clsActIndexQry.ActCodes);
            }
            if (clsActIndexQry.ActTime != null)
            {
                clsQuery.SetParam("act_time", clsActIndexQry.ActTime);
            }
            if (clsActIndexQry.ActEndTime != null)
            {
                clsQuery.SetParam("act_end_time", clsActIndexQry.ActEndTime);
            }
            if (clsActIndexQry.HospitalCode != null)
            {
                clsQuery.SetParam("hospital_code", clsActIndexQry.HospitalCode);
            }
            if (clsActIndexQry.HospitalCodeNotInclude != null)
            {
                clsQuery.SetParam("hospital_code_not_include", clsActIndexQry.HospitalCodeNotInclude);
            }
            if (clsActIndexQry.PatLocalID != null)
            {
                clsQuery.SetParam("pat_local_id", clsActIndexQry.PatLocalID);
            }
            if (clsActIndexQry.PatID != null)
            {
                clsQuery.SetParam("pat_id", clsActIndexQry.PatID);
            }
            if (clsActIndexQry.VisitID != null)
            {
                clsQuery.SetParam("visit_id", clsActIndexQry.VisitID);
            }
            if (clsActIndexQry.VisitDate != null)
            {
                clsQuery.SetParam("visit_date", clsActIndexQry.VisitDate);
            }
            int nCount = Fill(clsList, clsQuery, clsRow =>
            {
                IntegViewActIndex clsIntegViewActIndex = new IntegViewActIndex();
                // A null serial_no maps to 0, which then also becomes its key in the description
                // lookup below.
                clsIntegViewActIndex.SerialNo = ReadLong(clsRow, "serial_no") ?? 0;
                clsIntegViewActIndex.ActCode = ReadString(clsRow, "act_code");
                clsIntegViewActIndex.ActTime = ReadDateTime(clsRow, "act_time");
                clsIntegViewActIndex.ActEndTime = ReadDateTime(clsRow, "act_end_time");
                clsIntegViewActIndex.HospitalCode = ReadString(clsRow, "hospital_code");
                // When the row has no hospital name, the query's HospitalName is used.
                clsIntegViewActIndex.Hospital = ReadString(clsRow, "hospital") ?? clsActIndexQry.HospitalName;
                clsIntegViewActIndex.HospitalAlias = ReadString(clsRow, "hospital_alias");
                clsIntegViewActIndex.PatLocalID = ReadString(clsRow, "pat_local_id");
                clsIntegViewActIndex.PatID = ReadString(clsRow, "pat_id");
                clsIntegViewActIndex.VisitDateTime = ReadDateTime(clsRow, "visit_date_time");
                clsIntegViewActIndex.VisitID = ReadInt(clsRow, "visit_id");
                clsIntegViewActIndex.Subject = ReadString(clsRow, "subject");
                clsIntegViewActIndex.LabTestState = ReadString(clsRow, "lab_test_state");
                clsIntegViewActIndex.ExamState = ReadString(clsRow, "exam_state");
                clsIntegViewActIndex.OperationState = ReadString(clsRow, "operation_state");
                return clsIntegViewActIndex;
            });
            // The description query runs only when rows were found, so its IN list is never empty.
            if (nCount > 0)
            {
                // Rows are keyed by serial number; if two rows share one, only the later row
                // receives the descriptions.
                Dictionary<long, IntegViewActIndex> dict = new Dictionary<long, IntegViewActIndex>();
                clsList.ForEach(clsActIndex => dict[clsActIndex.SerialNo] = clsActIndex);
                // Rows are sorted by serial_no and then depict_no, so each ActDepictList is filled
                // in depict_no order.
                ISQLQuery clsDepictQuery = Sql("SELECT serial_no, depict FROM act_index_depict WHERE serial_no IN (:serials) ORDER BY serial_no, depict_no");
                clsDepictQuery.SetParameterList("serials", new List<long>(dict.Keys));
                foreach (System.Collections.IDictionary clsRow in Select(clsDepictQuery))
                {
                    // The key is always present because the IN list was built from the
                    // dictionary's own keys. A row matched by IN cannot have a null serial_no, so
                    // .Value always has a value.
                    dict[ReadLong(clsRow, "serial_no").Value].ActDepictList.Add(ReadString(clsRow, "depict"));
                }
            }
            // The returned count covers act_index rows only, not description lines.
            return nCount;
        }

        /// <summary>
        /// ADT 日志（adt_log），动作代码为动作数值所代表的字符（如 67 即 "C"）
        /// </summary>
        public int SearchADTLogList(ADTLogQry clsADTLogQry, ref ADTLogList clsList)
        {
            // A null or empty ActionCodes adds no action filter.
            bool bCodes = clsADTLogQry.ActionCodes != null && clsADTLogQry.ActionCodes.Length > 0;
            // action is stored as a number and returned as a one-character string under the alias
            // action_code, which the mapping below reads.
            StringBuilder sb = new StringBuilder("SELECT visit_id, log_date_time, chr(action) AS action_code FROM adt_log WHERE 1 = 1");
            if (clsADTLogQry.PatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsADTLogQry.VisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (bCodes)
            {
                // The filter repeats chr(action) because a SELECT alias cannot be used in WHERE;
                // ActionCodes are therefore compared as characters, not as numbers.
                sb.Append(" AND chr(action) IN (:action_codes)");
            }
            // Only log_date_time orders the result, so entries with equal times have no fixed
            // order. With no condition set, the whole adt_log table is returned.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY log_date_time").ToString());
            if (clsADTLogQry.PatientID != null)
            {
                clsQuery.SetParam("patient_id", clsADTLogQry.PatientID);
            }
            if (clsADTLogQry.VisitID != null)
            {
                clsQuery.SetParam("visit_id", clsADTLogQry.VisitID);
            }
            if (bCodes)
            {
                clsQuery.SetParameterList("action_codes", clsADTLogQry.ActionCodes);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                ADTLog clsADTLog = new ADTLog();
                // A missing visit number becomes 0 and a missing log time becomes
                // DateTime.MinValue.
                clsADTLog.VisitID = ReadInt(clsRow, "visit_id") ?? 0;
                clsADTLog.LogDateTime = ReadDateTime(clsRow, "log_date_time") ?? default(DateTime);
                clsADTLog.ActionCode = ReadString(clsRow, "action_code");
                return clsADTLog;
            });
        }
    }
}

/*
 * Reads a patient's visit history with diagnoses, the highest visit number, and per-visit day
 * totals through raw SQL on the NHibernate session given to DAOBase. Query text is built with
 * named placeholders, bound with the base Sql and SetParam helpers, and run through Fill or
 * Scalar. AutoGetSummaryInfo drives the private AddSummary once per nursing level and once per
 * care unit, and each run adds at most one entry to the shared output list. The class declares no
 * fields, so nothing carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatVisitDAO：数据访问
    /// </summary>
    public class PatVisitDAO : DAOBase
    {
        public PatVisitDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人的住院记录及其诊断（按诊断类别与序号）
        /// </summary>
        public int GetPatVisitDiagnosis(IHDVisitAndDiagnoseQuery clsVisitAndDiagnoseQuery, ref IHDVisitInfoList clsList)
        {
            // The department comes from the discharge department, or from the admission department
            // when that is null; both joins are LEFT, so a visit with no department or no
            // diagnosis still yields a row with nulls.
            StringBuilder sb = new StringBuilder("SELECT v.visit_id, v.admission_date_time, v.discharge_date_time, d.dept_name, g.diag_desc, v.hospital_id, v.hospital_name"
                + " FROM pat_visit v LEFT JOIN dept_dict d ON d.dept_code = COALESCE(v.dept_discharge_from, v.dept_admission_to)"
                + " LEFT JOIN diagnosis g ON g.patient_id = v.patient_id AND g.visit_id = v.visit_id");
            // The optional filters are appended before WHERE, so they narrow the diagnosis join's
            // ON clause rather than the visits: a visit with no matching diagnosis still appears,
            // with diag_desc null.
            if (clsVisitAndDiagnoseQuery.eDiagnosisType != null)
            {
                sb.Append(" AND g.diagnosis_type = :diagnosis_type");
            }
            if (clsVisitAndDiagnoseQuery.nDiagnosisNo != null)
            {
                sb.Append(" AND g.diag_no = :diag_no");
            }
            // Each matching diagnosis gives its own row, so a visit with three matching diagnoses
            // yields three rows with the same visit_id, ordered by diag_no.
            ISQLQuery clsQuery = Sql(sb.Append(" WHERE v.patient_id = :patient_id ORDER BY v.visit_id, g.diag_no").ToString()).SetParam("patient_id", clsVisitAndDiagnoseQuery.strPatientID);
            // These tests must mirror the ones that built the text, so that each placeholder gets
            // a value and no value is bound without its placeholder.
            if (clsVisitAndDiagnoseQuery.eDiagnosisType != null)
            {
                clsQuery.SetParam("diagnosis_type", clsVisitAndDiagnoseQuery.eDiagnosisType);
            }
            if (clsVisitAndDiagnoseQuery.nDiagnosisNo != null)
            {
                clsQuery.SetParam("diag_no", clsVisitAndDiagnoseQuery.nDiagnosisNo);
            }
            // Fill receives the list, the query and a mapper that turns each row into an
            // IHDVisitInfo marked as not a clinic visit; its result is returned as is.
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDVisitInfo clsVisitInfo = new IHDVisitInfo();
                clsVisitInfo.bIsClinicVisit = false;
                clsVisitInfo.nVisitID = ReadInt(clsRow, "visit_id");
                clsVisitInfo.dtVisitDateTime = ReadDateTime(clsRow, "admission_date_time");
                clsVisitInfo.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
                clsVisitInfo.strDeptmentName = ReadString(clsRow, "dept_name");
                clsVisitInfo.strDiagnosis = ReadString(clsRow, "diag_desc");
                clsVisitInfo.strHospitalID = ReadString(clsRow, "hospital_id");
                clsVisitInfo.strHospitalName = ReadString(clsRow, "hospital_name");
                return clsVisitInfo;
            });
        }

        /// <summary>
        /// 病人最大住院次数；无住院记录时返回 0
        /// </summary>
        public int GetMaxVisitId(string strPatientID, ref int nVisitID)
        {
            // MAX over no rows still returns one row holding NULL, so 0 means the patient has no
            // visit and nVisitID keeps its incoming value; with visits 1, 2 and 5 it sets 5 and
            // returns 1.
            object objValue = Scalar(Sql("SELECT max(visit_id) FROM pat_visit WHERE patient_id = :patient_id").SetParam("patient_id", strPatientID));
            if (objValue == null || objValue is DBNull)
            {
                return 0;
            }
            nVisitID = Convert.ToInt32(objValue);
            return 1;
        }

        /// <summary>
        /// 一次住院的自动汇总：各级护理天数（按护理医嘱代码）与 ICU、CCU 天数（按转科记录所在科室）
        /// </summary>
        public int AutoGetSummaryInfo(IHDAutoGetSummaryInfoQry clsAutoGetSummaryInfoQry, ref IHDAutoGetSummaryInfoList clsList)
        {
            // Each row pairs an output flag with a comma-separated code string. The days for a
            // group are the sum over matching orders of stop date minus start date. Both ends are
            // cast to date first, so an order started at 22:00 and stopped at 08:00 three days
            // later counts 3 days. An order with no stop time counts up to today.
            string[,] arrOrder = { { "TJHL", clsAutoGetSummaryInfoQry.strTJHLOrderCodes }, { "YJHL", clsAutoGetSummaryInfoQry.strYJHLOrderCodes }, { "EJHL", clsAutoGetSummaryInfoQry.strEJHLOrderCodes }, { "SJHL", clsAutoGetSummaryInfoQry.strSJHLOrderCodes } };
            int nRows = 0;
            // The list is cleared first, so it holds only this call's entries; it must be non-null
            // here.
            clsList.Clear();
            for (int i = 0; i < arrOrder.GetLength(0); i++)
            {
                nRows += AddSummary(clsList, arrOrder[i, 0], arrOrder[i, 1], "SELECT COALESCE(sum(CAST(COALESCE(stop_date_time, LOCALTIMESTAMP) AS date)"
                    + " - CAST(start_date_time AS date)), 0) FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_code IN (:codes)", clsAutoGetSummaryInfoQry);
            }
            // Care-unit days use the same date arithmetic on transfer rows, where an open stay
            // with no discharge time counts up to today.
            string[,] arrDept = { { "ICU", clsAutoGetSummaryInfoQry.strICUDeptCodes }, { "CCU", clsAutoGetSummaryInfoQry.strCCUDeptCodes } };
            for (int i = 0; i < arrDept.GetLength(0); i++)
            {
                nRows += AddSummary(clsList, arrDept[i, 0], arrDept[i, 1], "SELECT COALESCE(sum(CAST(COALESCE(discharge_date_time, LOCALTIMESTAMP) AS date)"
                    + " - CAST(admission_date_time AS date)), 0) FROM transfer WHERE patient_id = :patient_id AND visit_id = :visit_id AND dept_stayed IN (:codes)", clsAutoGetSummaryInfoQry);
            }
            // This is the number of entries added, between 0 and 6; a group with a blank code
            // string adds nothing, so callers cannot assume every flag is present.
            return nRows;
        }

        /// <summary>
        /// 代码串（逗号分隔，可带引号）不空时算一项汇总天数
        /// </summary>
        private int AddSummary(IHDAutoGetSummaryInfoList clsList, string strFlag, string strCodes, string strSql, IHDAutoGetSummaryInfoQry clsAutoGetSummaryInfoQry)
        {
            List<string> listCode = new List<string>();
            // A null code string is treated as empty; each piece loses spaces and single quotes,
            // so " 'A01', 'A02' ,," yields A01 and A02.
            foreach (string strCode in (strCodes ?? "").Split(','))
            {
                string strTrim = strCode.Trim().Trim('\'').Trim();
                if (strTrim.Length > 0)
                {
                    listCode.Add(strTrim);
                }
            }
            // With no codes, no query runs and no entry is added, which also keeps an empty IN
            // list out of the SQL.
            if (listCode.Count == 0)
            {
                return 0;
            }
            ISQLQuery clsQuery = Sql(strSql).SetParam("patient_id", clsAutoGetSummaryInfoQry.strPatientID).SetParam("visit_id", clsAutoGetSummaryInfoQry.nVisitID);
            // SetParameterList expands :codes into one bound value per code inside the IN list.
            clsQuery.SetParameterList("codes", listCode);
            IHDAutoGetSummaryInfo clsAutoGetSummaryInfo = new IHDAutoGetSummaryInfo();
            clsAutoGetSummaryInfo.strInfoFlag = strFlag;
            // COALESCE in the SQL makes the scalar 0 when nothing matches, so Convert.ToInt32
            // never receives NULL from this query.
            clsAutoGetSummaryInfo.nInfoValue = Convert.ToInt32(Scalar(clsQuery));
            clsList.Add(clsAutoGetSummaryInfo);
            return 1;
        }
    }
}

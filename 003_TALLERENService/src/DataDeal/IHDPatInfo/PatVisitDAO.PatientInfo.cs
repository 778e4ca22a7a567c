using System;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatVisitDAO
    {
        /// <summary>
        /// 病人的住院记录及其诊断（按诊断类别与序号）
        /// </summary>
        public int GetPatVisitDiagnosis(IHDVisitAndDiagnoseQuery q, ref IHDVisitInfoList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT v.visit_id, v.admission_date_time, v.discharge_date_time, d.dept_name, g.diag_desc, v.hospital_id, v.hospital_name"
                + " FROM pat_visit v LEFT JOIN dept_dict d ON d.dept_code = COALESCE(v.dept_discharge_from, v.dept_admission_to)"
                + " LEFT JOIN diagnosis g ON g.patient_id = v.patient_id AND g.visit_id = v.visit_id");
            if (q.eDiagnosisType != null) sb.Append(" AND g.diagnosis_type = :diagnosis_type");
            if (q.nDiagnosisNo != null) sb.Append(" AND g.diag_no = :diag_no");
            ISQLQuery s = Sql(sb.Append(" WHERE v.patient_id = :patient_id ORDER BY v.visit_id, g.diag_no").ToString()).P("patient_id", q.strPatientID);
            if (q.eDiagnosisType != null) s.P("diagnosis_type", q.eDiagnosisType);
            if (q.nDiagnosisNo != null) s.P("diag_no", q.nDiagnosisNo);
            return Fill(clsList, s, r =>
            {
                IHDVisitInfo c = new IHDVisitInfo();
                c.bIsClinicVisit = false;
                c.nVisitID = N(r, "visit_id");
                c.dtVisitDateTime = DT(r, "admission_date_time");
                c.dtDischargeDateTime = DT(r, "discharge_date_time");
                c.strDeptmentName = S(r, "dept_name");
                c.strDiagnosis = S(r, "diag_desc");
                c.strHospitalID = S(r, "hospital_id");
                c.strHospitalName = S(r, "hospital_name");
                return c;
            });
        }

        /// <summary>
        /// 病人最大住院次数；无住院记录时返回 0
        /// </summary>
        public int GetMaxVisitId(string strPatientID, ref int nVisitID)
        {
            object o = Scalar(Sql("SELECT max(visit_id) FROM pat_visit WHERE patient_id = :patient_id").P("patient_id", strPatientID));
            if (o == null || o is DBNull)
            {
                return 0;
            }
            nVisitID = Convert.ToInt32(o);
            return 1;
        }

        /// <summary>
        /// 一次住院的自动汇总：各级护理天数（按护理医嘱代码）与 ICU、CCU 天数（按转科记录所在科室）
        /// </summary>
        public int AutoGetSummaryInfo(IHDAutoGetSummaryInfoQry q, ref IHDAutoGetSummaryInfoList clsList)
        {
            string[,] arrOrder = { { "TJHL", q.strTJHLOrderCodes }, { "YJHL", q.strYJHLOrderCodes }, { "EJHL", q.strEJHLOrderCodes }, { "SJHL", q.strSJHLOrderCodes } };
            int nRows = 0;
            clsList.Clear();
            for (int i = 0; i < arrOrder.GetLength(0); i++)
            {
                nRows += AddSummary(clsList, arrOrder[i, 0], arrOrder[i, 1], "SELECT COALESCE(sum(CAST(COALESCE(stop_date_time, LOCALTIMESTAMP) AS date)"
                    + " - CAST(start_date_time AS date)), 0) FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_code IN (:codes)", q);
            }
            string[,] arrDept = { { "ICU", q.strICUDeptCodes }, { "CCU", q.strCCUDeptCodes } };
            for (int i = 0; i < arrDept.GetLength(0); i++)
            {
                nRows += AddSummary(clsList, arrDept[i, 0], arrDept[i, 1], "SELECT COALESCE(sum(CAST(COALESCE(discharge_date_time, LOCALTIMESTAMP) AS date)"
                    + " - CAST(admission_date_time AS date)), 0) FROM transfer WHERE patient_id = :patient_id AND visit_id = :visit_id AND dept_stayed IN (:codes)", q);
            }
            return nRows;
        }

        /// <summary>
        /// 代码串（逗号分隔，可带引号）不空时算一项汇总天数
        /// </summary>
        private int AddSummary(IHDAutoGetSummaryInfoList clsList, string strFlag, string strCodes, string strSql, IHDAutoGetSummaryInfoQry q)
        {
            List<string> listCode = new List<string>();
            foreach (string strCode in (strCodes ?? "").Split(','))
            {
                string strTrim = strCode.Trim().Trim('\'').Trim();
                if (strTrim.Length > 0) listCode.Add(strTrim);
            }
            if (listCode.Count == 0)
            {
                return 0;
            }
            ISQLQuery s = Sql(strSql).P("patient_id", q.strPatientID).P("visit_id", q.nVisitID);
            s.SetParameterList("codes", listCode);
            IHDAutoGetSummaryInfo c = new IHDAutoGetSummaryInfo();
            c.strInfoFlag = strFlag;
            c.nInfoValue = Convert.ToInt32(Scalar(s));
            clsList.Add(c);
            return 1;
        }
    }
}

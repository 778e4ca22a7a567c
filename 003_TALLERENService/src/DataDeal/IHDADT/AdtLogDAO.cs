/*
 * Reads and writes ADT log rows keyed by patient, visit, time and action, and counts stay-day
 * totals from them. Every query is native SQL with bound parameters. Actions are always bound as
 * integers, either through the enum branch of SetParam or as integer lists built by Actions. The
 * list readers go through Fill, so each caller's list is replaced, not appended to. Row mapping is
 * shared through ReadPatAdtLog and ReadPatAdtLogDiag, and WardLogQuery builds the ward or
 * department queries. The day counts read sorted log times with LogTimes and sum calendar-day
 * differences between pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// AdtLogDAO：数据访问
    /// </summary>
    public class AdtLogDAO : DAOBase
    {
        public AdtLogDAO(ISession session) : base(session) { }

        /// <summary>
        /// ADT 日志行
        /// </summary>
        internal static IHDPatAdtLog ReadPatAdtLog(IDictionary clsRow)
        {
            // The columns are read by name, so the query that supplies the row must return these
            // column names. SELECT * over adt_log does.
            IHDPatAdtLog clsPatAdtLog = new IHDPatAdtLog();
            clsPatAdtLog.strPatientID = ReadString(clsRow, "patient_id");
            clsPatAdtLog.nVisitID = ReadInt(clsRow, "visit_id");
            clsPatAdtLog.dtLogDateTime = ReadDateTime(clsRow, "log_date_time");
            clsPatAdtLog.strWardCode = ReadString(clsRow, "ward_code");
            clsPatAdtLog.strDeptCode = ReadString(clsRow, "dept_code");
            clsPatAdtLog.eAction = ReadEnum<IHDEnumPatStatusChg>(clsRow, "action");
            return clsPatAdtLog;
        }

        /// <summary>
        /// 动作列表作整数参数表
        /// </summary>
        private static List<int> Actions(IHDEnumPatStatusChgList eListAction)
        {
            // Enum members become their numeric values for SetParameterList, matching the integer
            // action column that InsertPatAdtLog writes.
            return eListAction.Select(eValue => (int)eValue).ToList();
        }

        /// <summary>
        /// 记一条 ADT 日志
        /// </summary>
        public int InsertPatAdtLog(IHDPatAdtLog clsPatAdtLog)
        {
            // The action enum binds as its number, and null fields bind as NULL with their column
            // type.
            return Execute(Sql("INSERT INTO adt_log (patient_id, visit_id, log_date_time, ward_code, dept_code, action)"
                + " VALUES (:patient_id, :visit_id, :log_date_time, :ward_code, :dept_code, :action)")
                .SetParam("patient_id", clsPatAdtLog.strPatientID).SetParam("visit_id", clsPatAdtLog.nVisitID).SetParam("log_date_time", clsPatAdtLog.dtLogDateTime)
                .SetParam("ward_code", clsPatAdtLog.strWardCode).SetParam("dept_code", clsPatAdtLog.strDeptCode).SetParam("action", clsPatAdtLog.eAction));
        }

        /// <summary>
        /// 病人本次住院动作在列表中的最近一条日志
        /// </summary>
        public int SearchPatAdtLog(string strPatientID, int nVisitID, IHDEnumPatStatusChgList eListAction, ref IHDPatAdtLog clsPatAdtLog)
        {
            // Ordering by time descending with LIMIT 1 picks the newest matching row.
            IList<IDictionary> list = Select(Sql("SELECT * FROM adt_log WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " AND action IN (:actions) ORDER BY log_date_time DESC LIMIT 1")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParameterList("actions", Actions(eListAction)));
            // When nothing matches, the caller's clsPatAdtLog is left unchanged, so callers should
            // go by the returned 0 or 1.
            if (list.Count > 0)
            {
                clsPatAdtLog = ReadPatAdtLog(list[0]);
            }
            return list.Count;
        }

        /// <summary>
        /// 删一条 ADT 日志（病人、住院次、时间、动作）
        /// </summary>
        public int DeletePatAdtLog(IHDPatAdtLog clsPatAdtLog)
        {
            // The log time has to equal the stored value exactly. Every row matching all four
            // values is deleted, so the count can exceed 1.
            return Execute(Sql("DELETE FROM adt_log WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " AND log_date_time = :log_date_time AND action = :action")
                .SetParam("patient_id", clsPatAdtLog.strPatientID).SetParam("visit_id", clsPatAdtLog.nVisitID).SetParam("log_date_time", clsPatAdtLog.dtLogDateTime).SetParam("action", clsPatAdtLog.eAction));
        }

        /// <summary>
        /// 按病人、科室/病区、动作与时间段查 ADT 日志
        /// </summary>
        public int GetPatAdtLog(string strPatientID, int? nVisitID, string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction,
            DateTime? dtStart, DateTime? dtEnd, ref IHDPatAdtLogList clsListPatAdtLog)
        {
            // WHERE 1 = 1 lets every optional filter start with AND. If all filters are null, the
            // whole table is returned in time order.
            StringBuilder sb = new StringBuilder("SELECT * FROM adt_log WHERE 1 = 1");
            if (strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (strWardCode != null)
            {
                sb.Append(" AND ward_code = :ward_code");
            }
            if (strDeptCode != null)
            {
                sb.Append(" AND dept_code = :dept_code");
            }
            // An empty action list is treated like null and adds no filter, so it does not produce
            // an empty IN list.
            if (eListAction != null && eListAction.Count > 0)
            {
                sb.Append(" AND action IN (:actions)");
            }
            if (dtStart != null)
            {
                sb.Append(" AND log_date_time >= :dt_start");
            }
            if (dtEnd != null)
            {
                sb.Append(" AND log_date_time <= :dt_end");
            }
            // The placeholder block above and the binding block below test the same conditions.
            // They must stay in step so that each placeholder in the SQL gets exactly one value.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY log_date_time").ToString());
            if (strPatientID != null)
            {
                clsQuery.SetParam("patient_id", strPatientID);
            }
            if (nVisitID != null)
            {
                clsQuery.SetParam("visit_id", nVisitID);
            }
            if (strWardCode != null)
            {
                clsQuery.SetParam("ward_code", strWardCode);
            }
            if (strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", strDeptCode);
            }
            if (eListAction != null && eListAction.Count > 0)
            {
                clsQuery.SetParameterList("actions", Actions(eListAction));
            }
            if (dtStart != null)
            {
                clsQuery.SetParam("dt_start", dtStart);
            }
            if (dtEnd != null)
            {
                clsQuery.SetParam("dt_end", dtEnd);
            }
            // Fill replaces the caller's list with these rows. Start and end bounds are both
            // inclusive.
            return Fill(clsListPatAdtLog, clsQuery, clsRow => ReadPatAdtLog(clsRow));
        }

        /// <summary>
        /// 病区/科室时间段内的 ADT 日志，带仍在院病人的床号、诊断与姓名、身份
        /// </summary>
        public int SearchInAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd,
            ref IHDPatAdtLogDiagList clsListPatAdtLog)
        {
            // The inner join keeps only log rows whose patient and visit also appear in
            // pats_in_hospital. The left join keeps a row even without a pat_master_index match,
            // and then name and identity are null. No diagnosis_type column is selected, so the
            // diagnosis-type fields stay unset.
            return Fill(clsListPatAdtLog, WardLogQuery("SELECT l.patient_id, l.log_date_time, l.action, m.name, m.identity, h.bed_no, h.diagnosis"
                + " FROM adt_log l JOIN pats_in_hospital h ON h.patient_id = l.patient_id AND h.visit_id = l.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = l.patient_id", " ORDER BY l.log_date_time", strWardCode, strDeptCode, eListAction, dtStart, dtEnd),
                clsRow => ReadPatAdtLogDiag(clsRow));
        }

        /// <summary>
        /// 病区/科室时间段内的 ADT 日志查询（日志表别名 l）：strSelectFrom 给出列与表，可限病区、科室与动作，strTail 接在条件之后
        /// </summary>
        internal ISQLQuery WardLogQuery(string strSelectFrom, string strTail, string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction,
            DateTime dtStart, DateTime dtEnd)
        {
            // The time window is always applied and both ends are inclusive, for example 08:00 to
            // 18:00 includes an entry at exactly 18:00. strSelectFrom must alias the log table as
            // l and must not contain its own WHERE clause.
            StringBuilder sb = new StringBuilder(strSelectFrom + " WHERE l.log_date_time >= :dt_start AND l.log_date_time <= :dt_end");
            if (strWardCode != null)
            {
                sb.Append(" AND l.ward_code = :ward_code");
            }
            if (strDeptCode != null)
            {
                sb.Append(" AND l.dept_code = :dept_code");
            }
            if (eListAction != null && eListAction.Count > 0)
            {
                sb.Append(" AND l.action IN (:actions)");
            }
            // strTail follows the conditions, so it can carry ORDER BY or further AND clauses. Any
            // placeholder it adds has to be bound by the caller on the returned query.
            ISQLQuery clsQuery = Sql(sb.Append(strTail).ToString());
            // dt_start, dt_end, ward_code, dept_code and actions are bound here, so the caller's
            // SQL parts should not reuse these names for other values.
            clsQuery.SetParam("dt_start", dtStart).SetParam("dt_end", dtEnd);
            if (strWardCode != null)
            {
                clsQuery.SetParam("ward_code", strWardCode);
            }
            if (strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", strDeptCode);
            }
            if (eListAction != null && eListAction.Count > 0)
            {
                clsQuery.SetParameterList("actions", Actions(eListAction));
            }
            return clsQuery;
        }

        /// <summary>
        /// ADT 日志与诊断行
        /// </summary>
        internal static IHDPatAdtLogDiag ReadPatAdtLogDiag(IDictionary clsRow)
        {
            IHDPatAdtLogDiag clsPatAdtLogDiag = new IHDPatAdtLogDiag();
            clsPatAdtLogDiag.strPatientID = ReadString(clsRow, "patient_id");
            clsPatAdtLogDiag.dtLogDateTime = ReadDateTime(clsRow, "log_date_time");
            clsPatAdtLogDiag.eAction = ReadEnum<IHDEnumPatStatusChg>(clsRow, "action");
            clsPatAdtLogDiag.strName = ReadString(clsRow, "name");
            clsPatAdtLogDiag.strIdentity = ReadString(clsRow, "identity");
            clsPatAdtLogDiag.nBedNo = ReadInt(clsRow, "bed_no");
            clsPatAdtLogDiag.strDiagnosis = ReadString(clsRow, "diagnosis");
            // The diagnosis-type fields are filled only when the query selected diagnosis_type.
            // The integer code becomes a char, for example 65 becomes 'A'. diag_desc is read in
            // the same case.
            if (clsRow.Contains("diagnosis_type"))
            {
                int? nType = ReadInt(clsRow, "diagnosis_type");
                clsPatAdtLogDiag.chDiagnosisType = nType == null ? (char?)null : (char)nType.Value;
                clsPatAdtLogDiag.strDiagnosisDesc = ReadString(clsRow, "diag_desc");
            }
            return clsPatAdtLogDiag;
        }

        /// <summary>
        /// 病人本次住院两种动作（以字符码给出）的日志时间，按时间排
        /// </summary>
        private List<DateTime> LogTimes(string strPatientID, int nVisitID, string strAction1, string strAction2)
        {
            // Only the first character of each action string is used, converted to its character
            // code, so "A" matches action 65. Each string needs at least one character. Passing
            // the same string twice selects a single action. Times come back in ascending order.
            return Select(Sql("SELECT log_date_time FROM adt_log WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " AND action IN (:a1, :a2) ORDER BY log_date_time")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("a1", (int)strAction1[0]).SetParam("a2", (int)strAction2[0]))
                .Select(clsRow => ReadDateTime(clsRow, "log_date_time").Value).ToList();
        }

        /// <summary>
        /// 两种动作的日志条数
        /// </summary>
        public int GetPatAdtLogCount(string strPatientID, int nVisitID, string strAction1, string strAction2)
        {
            // This is the total number of log rows with either action for this visit.
            return LogTimes(strPatientID, nVisitID, strAction1, strAction2).Count;
        }

        /// <summary>
        /// 前 nCount-1 条日志两两成对（开始、结束）的天数之和
        /// </summary>
        public int GetPatAdtLogOddCount(string strPatientID, int nVisitID, int nCount, string strAction1, string strAction2)
        {
            // Take(nCount - 1) keeps the earliest times. For example, with nCount 5 and times t1
            // to t5, PairDays uses (t1,t2) and (t3,t4). An nCount of 1 or less leaves nothing and
            // gives 0.
            return PairDays(LogTimes(strPatientID, nVisitID, strAction1, strAction2).Take(nCount - 1).ToList());
        }

        /// <summary>
        /// 全部日志两两成对（开始、结束）的天数之和
        /// </summary>
        public int GetPatAdtLogEvenCount(string strPatientID, int nVisitID, string strAction1, string strAction2)
        {
            // All times are paired in order. A final unpaired time, when the count is odd, adds
            // nothing.
            return PairDays(LogTimes(strPatientID, nVisitID, strAction1, strAction2));
        }

        /// <summary>
        /// 最后一条开始动作到结束动作（没有时到数据库当前时间）的天数
        /// </summary>
        public int GetPatAdtLogLastCount(string strPatientID, int nVisitID, string strActionStart, string strActionFinish)
        {
            // There is no start log, so no period has begun and the result is 0.
            List<DateTime> listStart = LogTimes(strPatientID, nVisitID, strActionStart, strActionStart);
            if (listStart.Count == 0)
            {
                return 0;
            }
            List<DateTime> listFinish = LogTimes(strPatientID, nVisitID, strActionFinish, strActionFinish);
            // The latest finish time is used. If there is none, the database clock stands in, so
            // an open period counts up to today.
            DateTime dtEnd = listFinish.Count > 0 ? listFinish[listFinish.Count - 1] : DBSysDate();
            // Only calendar dates count. For example, a start at 23:00 on the 3rd and an end at
            // 01:00 on the 5th give 2 days.
            return (dtEnd.Date - listStart[listStart.Count - 1].Date).Days;
        }

        /// <summary>
        /// Treats the sorted times as start and end pairs and sums whole-date differences. For
        /// example, dates on days 1, 4, 10 and 12 give 3 + 2 = 5. An odd last time is skipped by
        /// the loop bound.
        /// </summary>
        private static int PairDays(List<DateTime> list)
        {
            int nDays = 0;
            for (int i = 0; i + 1 < list.Count; i += 2)
            {
                nDays += (list[i + 1].Date - list[i].Date).Days;
            }
            return nDays;
        }
    }
}

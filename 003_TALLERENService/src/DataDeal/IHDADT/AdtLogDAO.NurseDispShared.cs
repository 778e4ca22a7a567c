using System;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class AdtLogDAO
    {
        /// <summary>
        /// ADT 日志：给了的病人、住院次、病区、科室、动作与时间段作条件
        /// </summary>
        public int GetPatAdtLog(string strPatientID, int? nVisitID, string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction,
            DateTime? dtStart, DateTime? dtEnd, ref IHDPatAdtLogList clsListPatAdtLog)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM adt_log WHERE 1 = 1");
            if (strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (strWardCode != null) sb.Append(" AND ward_code = :ward_code");
            if (strDeptCode != null) sb.Append(" AND dept_code = :dept_code");
            if (eListAction != null && eListAction.Count > 0) sb.Append(" AND action IN (:actions)");
            if (dtStart != null) sb.Append(" AND log_date_time >= :dt_start");
            if (dtEnd != null) sb.Append(" AND log_date_time <= :dt_end");
            ISQLQuery s = Sql(sb.Append(" ORDER BY log_date_time").ToString());
            if (strPatientID != null) s.P("patient_id", strPatientID);
            if (nVisitID != null) s.P("visit_id", nVisitID);
            if (strWardCode != null) s.P("ward_code", strWardCode);
            if (strDeptCode != null) s.P("dept_code", strDeptCode);
            if (eListAction != null && eListAction.Count > 0) s.SetParameterList("actions", eListAction.Select(e => (int)e).ToList());
            if (dtStart != null) s.P("dt_start", dtStart);
            if (dtEnd != null) s.P("dt_end", dtEnd);
            return Fill(clsListPatAdtLog, s, r => new IHDPatAdtLog
            {
                strPatientID = S(r, "patient_id"),
                nVisitID = N(r, "visit_id"),
                dtLogDateTime = DT(r, "log_date_time"),
                strWardCode = S(r, "ward_code"),
                strDeptCode = S(r, "dept_code"),
                eAction = E<IHDEnumPatStatusChg>(r, "action")
            });
        }
    }
}

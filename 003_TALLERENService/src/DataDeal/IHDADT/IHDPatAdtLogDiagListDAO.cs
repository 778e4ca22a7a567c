using System;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPatAdtLogDiagListDAO：数据访问
    /// </summary>
    public class IHDPatAdtLogDiagListDAO : DAOBase
    {
        public IHDPatAdtLogDiagListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病区/科室时间段内的 ADT 日志，每条带病人的各条诊断（类别、描述）与姓名、身份、床号
        /// </summary>
        public int GetPatDiagAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd,
            ref IHDPatAdtLogDiagList clsListPatAdtLogDiag)
        {
            StringBuilder sb = new StringBuilder("SELECT l.patient_id, l.log_date_time, l.action, m.name, m.identity, h.bed_no, h.diagnosis,"
                + " g.diagnosis_type, g.diag_desc FROM adt_log l LEFT JOIN pat_master_index m ON m.patient_id = l.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = l.patient_id AND h.visit_id = l.visit_id"
                + " JOIN diagnosis g ON g.patient_id = l.patient_id AND g.visit_id = l.visit_id"
                + " WHERE l.log_date_time >= :dt_start AND l.log_date_time <= :dt_end");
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
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY l.log_date_time, g.diagnosis_type, g.diag_no").ToString());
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
                clsQuery.SetParameterList("actions", eListAction.Select(eValue => (int)eValue).ToList());
            }
            return Fill(clsListPatAdtLogDiag, clsQuery, clsRow => AdtLogDAO.ReadPatAdtLogDiag(clsRow));
        }
    }
}

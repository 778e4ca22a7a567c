/*
 * Fetches ADT log entries for a ward or department, an action list and a time range. Each row
 * carries one diagnosis of the logged visit, along with the patient's name, identity, bed number
 * and the diagnosis text from pats_in_hospital.
 */
using System;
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
            // WardLogQuery receives the select-and-join head, the ORDER BY tail and every filter
            // value, so the filters are built there. The inner JOIN on diagnosis drops entries
            // whose visit has no diagnosis and repeats an entry once per diagnosis: three
            // diagnoses give three rows.
            return Fill(clsListPatAdtLogDiag, new AdtLogDAO(m_clsSession).WardLogQuery("SELECT l.patient_id, l.log_date_time, l.action, m.name, m.identity, h.bed_no, h.diagnosis,"
                + " g.diagnosis_type, g.diag_desc FROM adt_log l LEFT JOIN pat_master_index m ON m.patient_id = l.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = l.patient_id AND h.visit_id = l.visit_id"
                + " JOIN diagnosis g ON g.patient_id = l.patient_id AND g.visit_id = l.visit_id",
                " ORDER BY l.log_date_time, g.diagnosis_type, g.diag_no", strWardCode, strDeptCode, eListAction, dtStart, dtEnd),
                clsRow => AdtLogDAO.ReadPatAdtLogDiag(clsRow));
        }
    }
}

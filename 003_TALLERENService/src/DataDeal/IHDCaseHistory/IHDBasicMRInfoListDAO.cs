/*
 * Lists discharged inpatient visits together with the patient master index, the name of the
 * discharge department and any online medical-record request. Results can be limited to a set of
 * discharge departments and to the doctor in charge. Row mapping is shared with
 * InHospitalPatMRListDAO.ReadBasicMRInfo, so the column names selected here must match what that
 * method reads.
 */
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDBasicMRInfoListDAO：数据访问
    /// </summary>
    public class IHDBasicMRInfoListDAO : DAOBase
    {
        public IHDBasicMRInfoListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 已出院的住院记录（v 住院、m 主索引、d 出院科室、o 病案在线），按出院时间排序
        /// </summary>
        public int GetOutPatient(List<string> strListDeptCode, string strDoctor, ref IHDBasicMRInfoList clsList)
        {
            // A null or empty department list means no department filter at all, not a match on
            // nothing. This also keeps an empty IN () out of the SQL.
            bool bDepts = strListDeptCode != null && strListDeptCode.Count > 0;
            // The LEFT JOINs keep visits that have no department row or online record; their d and
            // o columns come back null.
            StringBuilder sb = new StringBuilder("SELECT v.patient_id, v.visit_id, v.admission_date_time, v.discharge_date_time, v.doctor_in_charge,"
                + " m.name, m.sex, m.name_phonetic, m.date_of_birth, m.inp_no, m.charge_type, d.dept_name, o.mr_online_status, o.request_doctor_id, o.request_date_time"
                + " FROM pat_visit v JOIN pat_master_index m ON m.patient_id = v.patient_id LEFT JOIN dept_dict d ON d.dept_code = v.dept_discharge_from"
                + " LEFT JOIN mr_on_line o ON o.patient_id = v.patient_id AND o.visit_id = v.visit_id WHERE v.discharge_date_time IS NOT NULL");
            if (bDepts)
            {
                sb.Append(" AND v.dept_discharge_from IN (:depts)");
            }
            if (strDoctor != null)
            {
                sb.Append(" AND v.doctor_in_charge = :doctor");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY v.discharge_date_time, v.patient_id").ToString());
            if (bDepts)
            {
                // SetParameterList expands :depts into one placeholder per code, so two codes
                // produce IN (?, ?).
                clsQuery.SetParameterList("depts", strListDeptCode);
            }
            if (strDoctor != null)
            {
                clsQuery.SetParam("doctor", strDoctor);
            }
            return Fill(clsList, clsQuery, clsRow => InHospitalPatMRListDAO.ReadBasicMRInfo(clsRow, new IHDBasicMRInfo()));
        }
    }
}

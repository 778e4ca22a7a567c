/*
 * Lists discharged visits whose online medical-record status is TRANSFERRING, optionally limited
 * to discharge departments and one patient, ordered by discharge time. Rows are mapped by the
 * shared ReadMRInfo on InHospitalPatMRListDAO. The discharge department is returned under the
 * alias dept_code, so that reader sees it under that name.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// TransferringMRListDAO：数据访问
    /// </summary>
    public class TransferringMRListDAO : DAOBase
    {
        public TransferringMRListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 出院且病案在线状态为传输中的住院记录（v 住院、m 主索引、o 病案在线、d 出院科室）
        /// </summary>
        public int GetTransferringMR(IHDTransferringMRQry clsTransferringMRQry, ref IHDMRInfoList clsList)
        {
            // A null or empty department list means no department filter.
            bool bDepts = clsTransferringMRQry.strListDeptCode != null && clsTransferringMRQry.strListDeptCode.Count > 0;
            // mr_on_line is an inner JOIN here, so visits with no online record are left out
            // entirely.
            StringBuilder sb = new StringBuilder("SELECT v.patient_id, v.visit_id, v.admission_date_time, v.discharge_date_time, v.doctor_in_charge,"
                + " v.dept_discharge_from AS dept_code, m.name, m.sex, m.name_phonetic, m.date_of_birth, m.inp_no, m.charge_type, d.dept_name,"
                + " o.mr_online_status, o.request_doctor_id, o.request_date_time"
                + " FROM pat_visit v JOIN pat_master_index m ON m.patient_id = v.patient_id"
                + " JOIN mr_on_line o ON o.patient_id = v.patient_id AND o.visit_id = v.visit_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = v.dept_discharge_from"
                + " WHERE v.discharge_date_time IS NOT NULL AND o.mr_online_status = :status");
            if (bDepts)
            {
                sb.Append(" AND v.dept_discharge_from IN (:depts)");
            }
            if (clsTransferringMRQry.strPatientId != null)
            {
                sb.Append(" AND v.patient_id = :patient_id");
            }
            // The status is bound on every call, because the base WHERE always contains :status.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY v.discharge_date_time, v.patient_id").ToString()).SetParam("status", IHDEnumMROnLineStatus.TRANSFERRING);
            if (bDepts)
            {
                clsQuery.SetParameterList("depts", clsTransferringMRQry.strListDeptCode);
            }
            if (clsTransferringMRQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsTransferringMRQry.strPatientId);
            }
            return Fill(clsList, clsQuery, clsRow => InHospitalPatMRListDAO.ReadMRInfo(clsRow, new IHDMRInfo()));
        }
    }
}

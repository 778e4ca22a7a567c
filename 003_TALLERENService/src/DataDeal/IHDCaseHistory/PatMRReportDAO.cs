/*
 * Reads medical-record lists scoped to one doctor: discharged visits the doctor was in charge of,
 * and in-hospital patients still without a bed after a transfer that the doctor handled. Both
 * queries bind the doctor as a parameter and reuse the row readers and the base SELECT kept on
 * InHospitalPatMRListDAO, each adding one extra column.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatMRReportDAO：数据访问
    /// </summary>
    public class PatMRReportDAO : DAOBase, IPatMRReportDAO
    {
        public PatMRReportDAO(ISession session) : base(session) { }

        /// <summary>
        /// 该医生经治的已出院病人的病案
        /// </summary>
        public int GetDischargedPatMR(string strDoctorID, ref IHDDischargedMRlist clsListDischargedMR)
        {
            // mr_on_line is a LEFT JOIN, so visits with no online-record row still appear, with
            // null status, requester and request time.
            return Fill(clsListDischargedMR, Sql("SELECT v.*, m.name, m.sex, m.name_phonetic, m.date_of_birth, m.inp_no, m.charge_type,"
                + " d.dept_name, o.mr_online_status, o.request_doctor_id, o.request_date_time"
                + " FROM pat_visit v JOIN pat_master_index m ON m.patient_id = v.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = v.dept_discharge_from"
                + " LEFT JOIN mr_on_line o ON o.patient_id = v.patient_id AND o.visit_id = v.visit_id"
                + " WHERE v.discharge_date_time IS NOT NULL AND v.doctor_in_charge = :doctor ORDER BY v.discharge_date_time")
                .SetParam("doctor", strDoctorID), clsRow =>
                {
                    IHDDischargedMR clsDischargedMR = InHospitalPatMRListDAO.ReadBasicMRInfo(clsRow, new IHDDischargedMR());
                    // Copied on top of what the shared reader fills, from the v.* columns.
                    clsDischargedMR.strDeptDischargeFrom = ReadString(clsRow, "dept_discharge_from");
                    return clsDischargedMR;
                });
        }

        /// <summary>
        /// 转出后还没有分配床位、曾由该医生经治的在院病人的病案
        /// </summary>
        public int GetUnArrangedInHospitalPatMR(string strDoctorID, ref IHDUnArrangedInHospitalPatMRList clsListUnArrangedInHospitalPatMR)
        {
            // The extra column is added by text replacement, so it appears only if the shared
            // SELECT contains exactly "SELECT h.*". The EXISTS accepts a patient when any transfer
            // row of that visit names the doctor.
            return Fill(clsListUnArrangedInHospitalPatMR, Sql(InHospitalPatMRListDAO.IN_HOSPITAL_SELECT.Replace("SELECT h.*", "SELECT h.*, t.dept_transferred_from")
                + " JOIN pats_in_transferring t ON t.patient_id = h.patient_id WHERE h.bed_no IS NULL AND EXISTS (SELECT 1 FROM transfer r"
                + " WHERE r.patient_id = h.patient_id AND r.visit_id = h.visit_id AND r.doctor_in_charge = :doctor) ORDER BY h.patient_id")
                .SetParam("doctor", strDoctorID), clsRow =>
                {
                    IHDUnArrangedInHospitalPatMR clsUnArrangedInHospitalPatMR = InHospitalPatMRListDAO.ReadMRInfo(clsRow, new IHDUnArrangedInHospitalPatMR());
                    clsUnArrangedInHospitalPatMR.strDeptTransferingFrom = ReadString(clsRow, "dept_transferred_from");
                    return clsUnArrangedInHospitalPatMR;
                });
        }
    }
}

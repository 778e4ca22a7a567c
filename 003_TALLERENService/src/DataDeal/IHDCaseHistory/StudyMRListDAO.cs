/*
 * Lists online medical-record requests, optionally for one requesting doctor and one patient,
 * oldest request first. It adds visit dates, the doctor in charge, patient details and the
 * discharge department name. The shared basic reader on InHospitalPatMRListDAO turns each row into
 * an object.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// StudyMRListDAO：数据访问
    /// </summary>
    public class StudyMRListDAO : DAOBase, IStudyMRListDAO
    {
        public StudyMRListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 医生借阅的病案：按借阅医生与病人ID
        /// </summary>
        public int GetStudyMR(IHDStudyMRQry clsStudyMRQry, ref IHDBasicMRInfoList clsListBasicMRInfo)
        {
            // The visit is a LEFT JOIN, so a request whose visit row is missing still appears,
            // with null dates and department. WHERE 1 = 1 lets each optional filter begin with
            // AND.
            StringBuilder sb = new StringBuilder("SELECT o.*, v.admission_date_time, v.discharge_date_time, v.doctor_in_charge,"
                + " m.name, m.sex, m.name_phonetic, m.date_of_birth, m.inp_no, m.charge_type, d.dept_name"
                + " FROM mr_on_line o JOIN pat_master_index m ON m.patient_id = o.patient_id"
                + " LEFT JOIN pat_visit v ON v.patient_id = o.patient_id AND v.visit_id = o.visit_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = v.dept_discharge_from WHERE 1 = 1");
            // With neither filter set, every request row is returned.
            if (clsStudyMRQry.strRequestDoctorId != null)
            {
                sb.Append(" AND o.request_doctor_id = :doctor");
            }
            if (clsStudyMRQry.strPatientid != null)
            {
                sb.Append(" AND o.patient_id = :patient_id");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY o.request_date_time").ToString());
            if (clsStudyMRQry.strRequestDoctorId != null)
            {
                clsQuery.SetParam("doctor", clsStudyMRQry.strRequestDoctorId);
            }
            if (clsStudyMRQry.strPatientid != null)
            {
                clsQuery.SetParam("patient_id", clsStudyMRQry.strPatientid);
            }
            return Fill(clsListBasicMRInfo, clsQuery, clsRow => InHospitalPatMRListDAO.ReadBasicMRInfo(clsRow, new IHDBasicMRInfo()));
        }
    }
}

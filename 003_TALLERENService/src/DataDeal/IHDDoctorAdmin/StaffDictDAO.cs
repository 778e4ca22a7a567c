/*
 * Lists the staff members with one exact job value, ordered by employee number. It reuses
 * IHDStaffListDAO.ReadStaff because the query selects the same six columns that method reads.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffDictDAO：数据访问
    /// </summary>
    public class StaffDictDAO : DAOBase
    {
        public StaffDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 某职务的员工
        /// </summary>
        public int GetStaffListByJob(string strJob, ref IHDStaffList clsListStaff)
        {
            return Fill(clsListStaff, Sql("SELECT emp_no, name, title, job, input_code, user_name FROM staff_dict WHERE job = :job ORDER BY emp_no").SetParam("job", strJob), clsRow => IHDStaffListDAO.ReadStaff(clsRow));
        }
    }
}

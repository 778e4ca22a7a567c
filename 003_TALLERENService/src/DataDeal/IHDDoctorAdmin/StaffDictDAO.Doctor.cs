using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorAdmin
{
    public partial class StaffDictDAO
    {
        /// <summary>
        /// 某职务的员工
        /// </summary>
        public int GetStaffListByJob(string strJob, ref IHDStaffList clsListStaff)
        {
            return Fill(clsListStaff, Sql("SELECT emp_no, name, title, job, input_code, user_name FROM staff_dict WHERE job = :job ORDER BY emp_no").SetParam("job", strJob), clsRow => IHDStaffListDAO.ReadStaff(clsRow));
        }
    }
}

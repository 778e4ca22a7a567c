using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorAdmin
{
    public partial class StaffDictRecRules
    {
        /// <summary>
        /// 某职务的员工，职务必填
        /// </summary>
        public int GetStaffListByJob(string strJob, ref IHDStaffList clsListStaff)
        {
            m_clsValidate.CheckRequired(strJob, "strJob");
            m_clsValidate.CheckRequired(clsListStaff, "clsListStaff");
            return m_clsDAO.GetStaffListByJob(strJob, ref clsListStaff);
        }
    }
}

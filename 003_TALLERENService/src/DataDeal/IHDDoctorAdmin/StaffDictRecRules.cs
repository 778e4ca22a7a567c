/*
 * Requires a job value and a list to fill before asking StaffDictDAO for staff with that job, and
 * returns the DAO's row count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffDictRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class StaffDictRecRules : RulesBase<StaffDictDAO, StaffDictValidate>
    {
        public StaffDictRecRules(StaffDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 某职务的员工，职务必填
        /// </summary>
        public int GetStaffListByJob(string strJob, ref IHDStaffList clsListStaff)
        {
            // The job is compared with = in the query, so it must match the stored value exactly.
            m_clsValidate.CheckRequired(strJob, "strJob");
            m_clsValidate.CheckRequired(clsListStaff, "clsListStaff");
            return m_clsDAO.GetStaffListByJob(strJob, ref clsListStaff);
        }
    }
}

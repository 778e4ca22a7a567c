/*
 * Checks that a list to fill is given, then returns StaffGroupClassDictDAO's read of every staff
 * group class in serial number order.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffGroupClassDictRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class StaffGroupClassDictRecRules : RulesBase<StaffGroupClassDictDAO, StaffGroupClassDictValidate>
    {
        public StaffGroupClassDictRecRules(StaffGroupClassDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 全部员工组类
        /// </summary>
        public int GetStaffGroupClassList(ref IHDStaffGroupClassList clsListStaffGroupClass)
        {
            m_clsValidate.CheckRequired(clsListStaffGroupClass, "clsListStaffGroupClass");
            return m_clsDAO.GetStaffGroupClassList(ref clsListStaffGroupClass);
        }
    }
}

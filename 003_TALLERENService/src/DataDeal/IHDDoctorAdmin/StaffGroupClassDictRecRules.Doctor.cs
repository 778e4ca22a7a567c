using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorAdmin
{
    public partial class StaffGroupClassDictRecRules
    {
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

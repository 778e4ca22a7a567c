using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class DeptDictDAO
    {
        /// <summary>
        /// 全部科室（电子病历库科室表）
        /// </summary>
        public int GetEHRDeptList(ref IHDDeptInfoList clsListDeptInfo)
        {
            return Fill(clsListDeptInfo, Sql("SELECT * FROM dept_dict ORDER BY dept_code"), DataDeal.CIHDDictAdmin.IHDDeptInfoDAO.ReadDept);
        }
    }
}

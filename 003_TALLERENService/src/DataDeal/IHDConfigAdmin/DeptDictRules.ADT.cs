using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class DeptDictRules
    {
        /// <summary>
        /// 电子病历库的科室表
        /// </summary>
        public int GetEHRDeptList(ref IHDDeptInfoList clsListDeptInfo)
        {
            m_clsValidate.CheckRequired(clsListDeptInfo, "clsListDeptInfo");
            return m_clsDAO.GetEHRDeptList(ref clsListDeptInfo);
        }
    }
}

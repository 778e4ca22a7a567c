using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DeptDictRules
    {
        /// <summary>
        /// 科室查询，查询条件必填
        /// </summary>
        public int SearchDeptList(IHDDeptInfoQry clsDeptInfoQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            m_clsValidate.CheckRequired(clsDeptInfoQry, "clsDeptInfoQry");
            m_clsValidate.CheckRequired(clsListDeptInfo, "clsListDeptInfo");
            return m_clsDAO.SearchDeptList(clsDeptInfoQry, ref clsListDeptInfo);
        }
    }
}

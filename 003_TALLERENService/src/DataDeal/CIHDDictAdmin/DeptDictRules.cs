/*
 * Checks the department name, or the query object and result list, with CheckRequired before the
 * matching DeptDictDAO method runs. The DAO's result is returned unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DeptDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DeptDictRules : RulesBase<DeptDictDAO, DeptDictValidate>
    {
        public DeptDictRules(DeptDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 按科室名称取科室代码，名称必填
        /// </summary>
        public int GetDeptCodeByDeptName(string strDeptName, ref string strDeptCode)
        {
            m_clsValidate.CheckRequired(strDeptName, "strDeptName");
            return m_clsDAO.GetDeptCodeByDeptName(strDeptName, ref strDeptCode);
        }

        /// <summary>
        /// 科室查询，查询条件必填
        /// </summary>
        public int SearchDeptList(IHDDeptInfoQry clsDeptInfoQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            // The query object itself must be present, though its fields may be null; the DAO
            // treats a null field as no filter.
            m_clsValidate.CheckRequired(clsDeptInfoQry, "clsDeptInfoQry");
            m_clsValidate.CheckRequired(clsListDeptInfo, "clsListDeptInfo");
            return m_clsDAO.SearchDeptList(clsDeptInfoQry, ref clsListDeptInfo);
        }
    }
}

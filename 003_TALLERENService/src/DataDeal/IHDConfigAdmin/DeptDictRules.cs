/*
 * Checks that the department list to fill is given, via CheckRequired, then lets DeptDictDAO load
 * the full department table and returns its count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// DeptDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DeptDictRules : RulesBase<DeptDictDAO, DeptDictValidate>
    {
        public DeptDictRules(DeptDictDAO clsDAO) : base(clsDAO) { }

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

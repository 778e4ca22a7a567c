/*
 * Rule wrapper for department cost details: it requires the query object and the output list, then
 * returns the count from IHDDeptCostsListDAO.GetDeptCosts. Every filter field inside the query may
 * be null, and a null field is then ignored.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDDeptCostsListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDDeptCostsListRule : RulesBase<IHDDeptCostsListDAO, IHDDeptCostsListValidater>
    {
        public IHDDeptCostsListRule(IHDDeptCostsListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 科室费用明细（按计价时间范围、开单科室、执行科室），返回条数
        /// </summary>
        public int GetDeptCosts(IHDDeptCostsQry clsDeptCostsQry, ref IHDDeptCostsList clsListDeptCosts)
        {
            m_clsValidate.CheckRequired(clsDeptCostsQry, "clsDeptCostsQry");
            m_clsValidate.CheckRequired(clsListDeptCosts, "clsListDeptCosts");
            return m_clsDAO.GetDeptCosts(clsDeptCostsQry, ref clsListDeptCosts);
        }
    }
}

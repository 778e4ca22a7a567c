namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDDeptCostsListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDDeptCostsListRule : RulesBase<IHDDeptCostsListDAO, IHDDeptCostsListValidater>
    {
        public IHDDeptCostsListRule(IHDDeptCostsListDAO clsDAO) : base(clsDAO) { }
    }
}

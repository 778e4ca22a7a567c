namespace DataDeal.IHDConfigAdmin.BillRules
{
    /// <summary>
    /// DeptVsWardRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DeptVsWardRules : RulesBase<DeptVsWardDAO, DeptVsWardValidate>
    {
        public DeptVsWardRules(DeptVsWardDAO clsDAO) : base(clsDAO) { }
    }
}

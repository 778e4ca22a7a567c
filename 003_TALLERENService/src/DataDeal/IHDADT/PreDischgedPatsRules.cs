namespace DataDeal.IHDADT
{
    /// <summary>
    /// PreDischgedPatsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PreDischgedPatsRules : RulesBase<PreDischgedPatsDAO, PreDischgedPatsValidate>
    {
        public PreDischgedPatsRules(PreDischgedPatsDAO clsDAO) : base(clsDAO) { }
    }
}

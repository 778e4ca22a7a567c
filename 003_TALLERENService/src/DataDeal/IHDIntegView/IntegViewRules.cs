namespace DataDeal.IHDIntegView
{
    /// <summary>
    /// IntegViewRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IntegViewRules : RulesBase<IntegViewDAO, IntegViewValidate>
    {
        public IntegViewRules(IntegViewDAO clsDAO) : base(clsDAO) { }
    }
}

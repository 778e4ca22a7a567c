namespace DataDeal.IHDADT
{
    /// <summary>
    /// ReferalRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ReferalRules : RulesBase<ReferalDAO, ReferalValidate>
    {
        public ReferalRules(ReferalDAO clsDAO) : base(clsDAO) { }
    }
}

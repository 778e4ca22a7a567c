namespace DataDeal.IHDADT
{
    /// <summary>
    /// WaitBedPatsRulse：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class WaitBedPatsRulse : RulesBase<WaitBedPatsDAO, WaitBedPatsValidate>
    {
        public WaitBedPatsRulse(WaitBedPatsDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// CurrentPriceListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class CurrentPriceListRules : RulesBase<CurrentPriceListDAO, CurrentPriceListValidate>
    {
        public CurrentPriceListRules(CurrentPriceListDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNurseMealListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDNurseMealListRules : RulesBase<IHDNurseMealListDAO, IHDNurseMealListValidate>
    {
        public IHDNurseMealListRules(IHDNurseMealListDAO clsDAO) : base(clsDAO) { }
    }
}

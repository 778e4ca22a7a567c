namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDWaitBedPatsListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDWaitBedPatsListRules : RulesBase<IHDWaitBedPatsListDAO, IHDWaitBedPatsListValidate>
    {
        public IHDWaitBedPatsListRules(IHDWaitBedPatsListDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDBedManager
{
    /// <summary>
    /// BedRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BedRecRules : RulesBase<BedRecDAO, BedRecValidate>
    {
        public BedRecRules(BedRecDAO clsDAO) : base(clsDAO) { }
    }
}

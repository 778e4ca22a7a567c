namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// WoundGradeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class WoundGradeDictRules : RulesBase<WoundGradeDictDAO, WoundGradeDictValidate>
    {
        public WoundGradeDictRules(WoundGradeDictDAO clsDAO) : base(clsDAO) { }
    }
}

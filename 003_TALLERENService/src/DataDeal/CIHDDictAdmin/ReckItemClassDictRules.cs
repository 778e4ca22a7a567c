namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ReckItemClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ReckItemClassDictRules : RulesBase<ReckItemClassDictDAO, ReckItemClassDictValidate>
    {
        public ReckItemClassDictRules(ReckItemClassDictDAO clsDAO) : base(clsDAO) { }
    }
}

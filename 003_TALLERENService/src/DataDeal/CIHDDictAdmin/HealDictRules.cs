namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// HealDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class HealDictRules : RulesBase<HealDictDAO, HealDictValidate>
    {
        public HealDictRules(HealDictDAO clsDAO) : base(clsDAO) { }
    }
}

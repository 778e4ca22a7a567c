namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AnaesthesiaDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class AnaesthesiaDictRules : RulesBase<AnaesthesiaDictDAO, AnaesthesiaDictValidate>
    {
        public AnaesthesiaDictRules(AnaesthesiaDictDAO clsDAO) : base(clsDAO) { }
    }
}

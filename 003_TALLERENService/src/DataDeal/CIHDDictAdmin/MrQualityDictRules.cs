namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrQualityDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class MrQualityDictRules : RulesBase<MrQualityDictDAO, MrQualityDictValidate>
    {
        public MrQualityDictRules(MrQualityDictDAO clsDAO) : base(clsDAO) { }
    }
}

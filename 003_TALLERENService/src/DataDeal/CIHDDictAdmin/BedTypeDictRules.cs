namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BedTypeDictRules : RulesBase<BedTypeDictDAO, BedTypeDictValidate>
    {
        public BedTypeDictRules(BedTypeDictDAO clsDAO) : base(clsDAO) { }
    }
}

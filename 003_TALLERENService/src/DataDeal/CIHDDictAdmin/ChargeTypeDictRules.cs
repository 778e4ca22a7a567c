namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ChargeTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ChargeTypeDictRules : RulesBase<ChargeTypeDictDAO, ChargeTypeDictValidate>
    {
        public ChargeTypeDictRules(ChargeTypeDictDAO clsDAO) : base(clsDAO) { }
    }
}

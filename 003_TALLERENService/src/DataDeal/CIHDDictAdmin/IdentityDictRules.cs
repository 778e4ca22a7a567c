namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IdentityDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IdentityDictRules : RulesBase<IdentityDictDAO, IdentityDictValidate>
    {
        public IdentityDictRules(IdentityDictDAO clsDAO) : base(clsDAO) { }
    }
}

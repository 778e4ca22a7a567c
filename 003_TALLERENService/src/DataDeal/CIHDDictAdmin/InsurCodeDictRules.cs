namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InsurCodeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class InsurCodeDictRules : RulesBase<InsurCodeDictDAO, InsurCodeDictValidate>
    {
        public InsurCodeDictRules(InsurCodeDictDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// InsuranceAccountsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class InsuranceAccountsRules : RulesBase<InsuranceAccountsDAO, InsuranceAccountsValidate>
    {
        public InsuranceAccountsRules(InsuranceAccountsDAO clsDAO) : base(clsDAO) { }
    }
}

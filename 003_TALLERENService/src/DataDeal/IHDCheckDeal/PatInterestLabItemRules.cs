namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// PatInterestLabItemRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatInterestLabItemRules : RulesBase<PatInterestLabItemDAO, PatInterestLabItemValidate>
    {
        public PatInterestLabItemRules(PatInterestLabItemDAO clsDAO) : base(clsDAO) { }
    }
}

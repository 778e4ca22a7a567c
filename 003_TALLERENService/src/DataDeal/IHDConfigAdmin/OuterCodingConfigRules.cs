namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OuterCodingConfigRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OuterCodingConfigRules : RulesBase<OuterCodingConfigDAO, OuterCodingConfigValidate>
    {
        public OuterCodingConfigRules(OuterCodingConfigDAO clsDAO) : base(clsDAO) { }
    }
}

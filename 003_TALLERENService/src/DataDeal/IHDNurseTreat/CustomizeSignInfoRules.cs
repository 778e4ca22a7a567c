namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CustomizeSignInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class CustomizeSignInfoRules : RulesBase<CustomizeSignInfoDAO, CustomizeSignInfoValidate>
    {
        public CustomizeSignInfoRules(CustomizeSignInfoDAO clsDAO) : base(clsDAO) { }
    }
}

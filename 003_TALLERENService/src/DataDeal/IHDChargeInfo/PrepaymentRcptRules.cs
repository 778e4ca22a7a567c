namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// PrepaymentRcptRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PrepaymentRcptRules : RulesBase<PrepaymentRcptDAO, PrepaymentRcptValidate>
    {
        public PrepaymentRcptRules(PrepaymentRcptDAO clsDAO) : base(clsDAO) { }
    }
}

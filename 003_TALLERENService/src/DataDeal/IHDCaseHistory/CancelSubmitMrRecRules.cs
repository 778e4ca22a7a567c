namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// CancelSubmitMrRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class CancelSubmitMrRecRules : RulesBase<CancelSubmitMrRecDAO, CancelSubmitMrRecValidate>
    {
        public CancelSubmitMrRecRules(CancelSubmitMrRecDAO clsDAO) : base(clsDAO) { }
    }
}

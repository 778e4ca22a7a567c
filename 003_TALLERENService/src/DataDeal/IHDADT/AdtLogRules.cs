namespace DataDeal.IHDADT
{
    /// <summary>
    /// AdtLogRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class AdtLogRules : RulesBase<AdtLogDAO, AdtLogValidate>
    {
        public AdtLogRules(AdtLogDAO clsDAO) : base(clsDAO) { }
    }
}

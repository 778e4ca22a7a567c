namespace DataDeal.IHDCareTreat
{
    /// <summary>
    /// CareReportRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class CareReportRules : RulesBase<CareReportDAO, CareReportValidate>
    {
        public CareReportRules(CareReportDAO clsDAO) : base(clsDAO) { }
    }
}

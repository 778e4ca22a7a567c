namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatMRReportRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatMRReportRule : RulesBase<PatMRReportDAO, PatMRReportValidate>
    {
        public PatMRReportRule(PatMRReportDAO clsDAO) : base(clsDAO) { }
    }
}

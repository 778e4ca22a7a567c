namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// InfectDiagReportRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class InfectDiagReportRule : RulesBase<InfectDiagReportDAO, InfectDiagReportValidater>
    {
        public InfectDiagReportRule(InfectDiagReportDAO clsDAO) : base(clsDAO) { }
    }
}

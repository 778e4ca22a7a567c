namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// InfectDiagReportValidater：参数校验
    /// </summary>
    public class InfectDiagReportValidater : ValidateBase
    {
    }
}

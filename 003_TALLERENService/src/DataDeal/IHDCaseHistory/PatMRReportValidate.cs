namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatMRReportValidate：参数校验
    /// </summary>
    public class PatMRReportValidate : ValidateBase
    {
    }
}

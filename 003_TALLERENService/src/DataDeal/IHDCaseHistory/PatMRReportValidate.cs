namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatMRReportValidate：参数校验
    /// </summary>
    public partial class PatMRReportValidate : ValidateBase
    {
    }
}

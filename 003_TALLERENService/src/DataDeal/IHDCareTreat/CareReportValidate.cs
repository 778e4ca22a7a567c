namespace DataDeal.IHDCareTreat
{
    /// <summary>
    /// CareReportValidate：参数校验
    /// </summary>
    public class CareReportValidate : ValidateBase
    {
    }
}

namespace DataDeal.IHDCareTreat
{
    /// <summary>
    /// CareReportValidate：参数校验
    /// </summary>
    public partial class CareReportValidate : ValidateBase
    {
    }
}

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ClinicVsChargeValidate：参数校验
    /// </summary>
    public partial class ClinicVsChargeValidate : ValidateBase
    {
    }
}

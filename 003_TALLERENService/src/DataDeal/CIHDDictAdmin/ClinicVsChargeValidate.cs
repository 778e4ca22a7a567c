namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ClinicVsChargeValidate：参数校验
    /// </summary>
    public class ClinicVsChargeValidate : ValidateBase
    {
    }
}

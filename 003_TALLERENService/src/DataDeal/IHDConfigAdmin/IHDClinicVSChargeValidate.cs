namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicVSChargeValidate：参数校验
    /// </summary>
    public class IHDClinicVSChargeValidate : ValidateBase
    {
    }
}

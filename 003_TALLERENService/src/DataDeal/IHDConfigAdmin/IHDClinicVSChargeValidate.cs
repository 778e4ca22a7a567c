namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicVSChargeValidate：参数校验
    /// </summary>
    public partial class IHDClinicVSChargeValidate : ValidateBase
    {
    }
}

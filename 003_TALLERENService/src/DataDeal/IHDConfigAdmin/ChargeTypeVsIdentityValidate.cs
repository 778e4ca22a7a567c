namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ChargeTypeVsIdentityValidate：参数校验
    /// </summary>
    public class ChargeTypeVsIdentityValidate : ValidateBase
    {
    }
}

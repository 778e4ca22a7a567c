namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// VitalSignsRecValidate：参数校验
    /// </summary>
    public partial class VitalSignsRecValidate : ValidateBase
    {
    }
}

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// VitalSignsRecValidate：参数校验
    /// </summary>
    public class VitalSignsRecValidate : ValidateBase
    {
    }
}

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodApplyValidate：参数校验
    /// </summary>
    public class BloodApplyValidate : ValidateBase
    {
    }
}

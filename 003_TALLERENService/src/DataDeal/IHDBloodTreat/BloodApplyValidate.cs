namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodApplyValidate：参数校验
    /// </summary>
    public partial class BloodApplyValidate : ValidateBase
    {
    }
}

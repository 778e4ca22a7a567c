namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodCapacityValidate：参数校验
    /// </summary>
    public partial class BloodCapacityValidate : ValidateBase
    {
    }
}

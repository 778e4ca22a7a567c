namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodCapacityValidate：参数校验
    /// </summary>
    public class BloodCapacityValidate : ValidateBase
    {
    }
}

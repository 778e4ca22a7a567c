namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodTransfusionValidate：参数校验
    /// </summary>
    public class BloodTransfusionValidate : ValidateBase
    {
    }
}

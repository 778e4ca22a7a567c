namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// IHDChargeInfoValidate：参数校验
    /// </summary>
    public class IHDChargeInfoValidate : ValidateBase
    {
    }
}

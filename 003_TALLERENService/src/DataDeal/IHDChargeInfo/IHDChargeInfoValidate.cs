namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// IHDChargeInfoValidate：参数校验
    /// </summary>
    public partial class IHDChargeInfoValidate : ValidateBase
    {
    }
}

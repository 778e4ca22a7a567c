namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpChargeItemTempValidate：参数校验
    /// </summary>
    public class InpChargeItemTempValidate : ValidateBase
    {
    }
}

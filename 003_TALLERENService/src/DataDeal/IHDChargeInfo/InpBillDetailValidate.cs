namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpBillDetailValidate：参数校验
    /// </summary>
    public class InpBillDetailValidate : ValidateBase
    {
    }
}

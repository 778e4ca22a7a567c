namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpBillDetailValidate：参数校验
    /// </summary>
    public partial class InpBillDetailValidate : ValidateBase
    {
    }
}

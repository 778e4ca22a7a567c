namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// PrepaymentRcptValidate：参数校验
    /// </summary>
    public class PrepaymentRcptValidate : ValidateBase
    {
    }
}

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// TemplateBillItemsValidate：参数校验
    /// </summary>
    public class TemplateBillItemsValidate : ValidateBase
    {
    }
}

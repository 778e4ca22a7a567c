namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// CurrentPriceListValidate：参数校验
    /// </summary>
    public class CurrentPriceListValidate : ValidateBase
    {
    }
}

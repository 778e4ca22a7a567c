namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// CurrentPriceListValidate：参数校验
    /// </summary>
    public partial class CurrentPriceListValidate : ValidateBase
    {
    }
}

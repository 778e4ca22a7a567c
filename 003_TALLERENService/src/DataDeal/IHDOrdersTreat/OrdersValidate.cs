namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// OrdersValidate：参数校验
    /// </summary>
    public partial class OrdersValidate : ValidateBase
    {
    }
}

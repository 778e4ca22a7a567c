namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// OrdersValidate：参数校验
    /// </summary>
    public class OrdersValidate : ValidateBase
    {
    }
}

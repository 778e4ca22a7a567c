namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderItemsValidate：参数校验
    /// </summary>
    public class GroupOrderItemsValidate : ValidateBase
    {
    }
}

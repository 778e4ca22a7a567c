namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderItemsValidate：参数校验
    /// </summary>
    public partial class GroupOrderItemsValidate : ValidateBase
    {
    }
}

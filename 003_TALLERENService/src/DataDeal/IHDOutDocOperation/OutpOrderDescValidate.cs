namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpOrderDescValidate：参数校验
    /// </summary>
    public partial class OutpOrderDescValidate : ValidateBase
    {
    }
}

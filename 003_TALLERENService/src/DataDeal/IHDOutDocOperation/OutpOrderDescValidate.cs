namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpOrderDescValidate：参数校验
    /// </summary>
    public class OutpOrderDescValidate : ValidateBase
    {
    }
}

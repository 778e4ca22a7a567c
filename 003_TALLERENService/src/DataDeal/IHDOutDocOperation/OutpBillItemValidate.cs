namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpBillItemValidate：参数校验
    /// </summary>
    public class OutpBillItemValidate : ValidateBase
    {
    }
}

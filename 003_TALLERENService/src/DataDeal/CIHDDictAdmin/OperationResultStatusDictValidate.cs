namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationResultStatusDictValidate：参数校验
    /// </summary>
    public class OperationResultStatusDictValidate : ValidateBase
    {
    }
}

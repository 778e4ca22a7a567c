namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationDictValidate：参数校验
    /// </summary>
    public class OperationDictValidate : ValidateBase
    {
    }
}

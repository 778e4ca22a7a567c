namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationResultStatusDictValidate：参数校验
    /// </summary>
    public partial class OperationResultStatusDictValidate : ValidateBase
    {
    }
}

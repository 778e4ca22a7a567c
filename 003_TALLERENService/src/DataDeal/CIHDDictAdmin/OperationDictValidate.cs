namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationDictValidate：参数校验
    /// </summary>
    public partial class OperationDictValidate : ValidateBase
    {
    }
}

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScaleDictValidate：参数校验
    /// </summary>
    public partial class OperationScaleDictValidate : ValidateBase
    {
    }
}

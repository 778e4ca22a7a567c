namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScaleDictValidate：参数校验
    /// </summary>
    public class OperationScaleDictValidate : ValidateBase
    {
    }
}

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosticCategoryValidate：参数校验
    /// </summary>
    public class DiagnosticCategoryValidate : ValidateBase
    {
    }
}

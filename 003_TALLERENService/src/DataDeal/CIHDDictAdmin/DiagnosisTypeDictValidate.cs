namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisTypeDictValidate：参数校验
    /// </summary>
    public partial class DiagnosisTypeDictValidate : ValidateBase
    {
    }
}

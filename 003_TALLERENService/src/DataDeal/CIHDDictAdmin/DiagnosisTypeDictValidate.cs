namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisTypeDictValidate：参数校验
    /// </summary>
    public class DiagnosisTypeDictValidate : ValidateBase
    {
    }
}

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisCodeCompareValidate：参数校验
    /// </summary>
    public class DiagnosisCodeCompareValidate : ValidateBase
    {
    }
}

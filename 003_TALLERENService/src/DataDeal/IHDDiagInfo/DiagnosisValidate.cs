namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosisValidate：参数校验
    /// </summary>
    public class DiagnosisValidate : ValidateBase
    {
    }
}

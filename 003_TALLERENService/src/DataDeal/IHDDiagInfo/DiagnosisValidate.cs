namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosisValidate：参数校验
    /// </summary>
    public partial class DiagnosisValidate : ValidateBase
    {
    }
}

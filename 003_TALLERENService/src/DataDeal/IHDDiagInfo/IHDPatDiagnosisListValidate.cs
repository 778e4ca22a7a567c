namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// IHDPatDiagnosisListValidate：参数校验
    /// </summary>
    public partial class IHDPatDiagnosisListValidate : ValidateBase
    {
    }
}

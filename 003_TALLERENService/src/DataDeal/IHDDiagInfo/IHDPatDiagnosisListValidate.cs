namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// IHDPatDiagnosisListValidate：参数校验
    /// </summary>
    public class IHDPatDiagnosisListValidate : ValidateBase
    {
    }
}

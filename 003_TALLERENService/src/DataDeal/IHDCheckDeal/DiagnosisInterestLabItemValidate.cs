namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// DiagnosisInterestLabItemValidate：参数校验
    /// </summary>
    public class DiagnosisInterestLabItemValidate : ValidateBase
    {
    }
}

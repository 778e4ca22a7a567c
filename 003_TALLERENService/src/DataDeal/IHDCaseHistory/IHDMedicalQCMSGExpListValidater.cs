namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDMedicalQCMSGExpListValidater：参数校验
    /// </summary>
    public class IHDMedicalQCMSGExpListValidater : ValidateBase
    {
    }
}

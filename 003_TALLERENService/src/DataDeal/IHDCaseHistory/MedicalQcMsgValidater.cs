namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MedicalQcMsgValidater：参数校验
    /// </summary>
    public class MedicalQcMsgValidater : ValidateBase
    {
    }
}

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MedicalQcMsgValidater：参数校验
    /// </summary>
    public partial class MedicalQcMsgValidater : ValidateBase
    {
    }
}

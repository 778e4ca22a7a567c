namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDStudyCaseInfoListValidater：参数校验
    /// </summary>
    public class IHDStudyCaseInfoListValidater : ValidateBase
    {
    }
}

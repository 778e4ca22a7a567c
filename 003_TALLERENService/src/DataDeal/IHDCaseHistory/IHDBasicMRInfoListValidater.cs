namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDBasicMRInfoListValidater：参数校验
    /// </summary>
    public class IHDBasicMRInfoListValidater : ValidateBase
    {
    }
}

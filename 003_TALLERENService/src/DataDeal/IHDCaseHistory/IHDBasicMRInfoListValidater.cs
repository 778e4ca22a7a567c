namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDBasicMRInfoListValidater：参数校验
    /// </summary>
    public partial class IHDBasicMRInfoListValidater : ValidateBase
    {
    }
}

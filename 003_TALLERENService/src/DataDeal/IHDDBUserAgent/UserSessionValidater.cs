namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserSessionValidater：参数校验
    /// </summary>
    public partial class UserSessionValidater : ValidateBase
    {
    }
}

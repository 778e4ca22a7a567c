namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserSessionValidater：参数校验
    /// </summary>
    public class UserSessionValidater : ValidateBase
    {
    }
}

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserAndUsersPasswordValidater：参数校验
    /// </summary>
    public class UserAndUsersPasswordValidater : ValidateBase
    {
    }
}

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersValidater：参数校验
    /// </summary>
    public class UsersValidater : ValidateBase, IUsersValidater
    {
    }
}

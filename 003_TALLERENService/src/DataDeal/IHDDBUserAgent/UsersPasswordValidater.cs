namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersPasswordValidater：参数校验
    /// </summary>
    public class UsersPasswordValidater : ValidateBase
    {
    }
}

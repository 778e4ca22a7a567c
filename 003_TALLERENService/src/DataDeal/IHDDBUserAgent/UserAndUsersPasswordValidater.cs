namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserAndUsersPasswordValidater：参数校验
    /// </summary>
    public partial class UserAndUsersPasswordValidater : ValidateBase
    {
    }
}

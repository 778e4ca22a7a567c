namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersValidater：参数校验
    /// </summary>
    public partial class UsersValidater : ValidateBase
    {
    }
}

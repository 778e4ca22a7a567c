/*
 * Declares the account-to-user-ID lookup that UsersRule implements, with the ID returned through
 * the ref argument.
 */
namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// 用户规则接口
    /// </summary>
    public interface IUsersRule
    {
        int GetUserIdByDBUser(string strDBUser, ref string strUserID);
    }
}

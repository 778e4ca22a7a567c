namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// 用户数据访问接口
    /// </summary>
    public partial interface IUsersDAO
    {
    }

    /// <summary>
    /// 用户校验接口
    /// </summary>
    public partial interface IUsersValidater
    {
    }

    /// <summary>
    /// 用户规则接口
    /// </summary>
    public partial interface IUsersRule
    {
        int GetUserIdByDBUser(string strDBUser, ref string strUserID);
    }

    public partial class UsersDAO : IUsersDAO
    {
    }

    public partial class UsersValidater : IUsersValidater
    {
    }

    public partial class UsersRule : IUsersRule
    {
        /// <summary>
        /// 由接口形式的 DAO 与校验对象建立
        /// </summary>
        public UsersRule(IUsersDAO clsDAO, IUsersValidater clsValidate) : base((UsersDAO)clsDAO)
        {
            SetValidate((UsersValidater)clsValidate);
        }
    }
}

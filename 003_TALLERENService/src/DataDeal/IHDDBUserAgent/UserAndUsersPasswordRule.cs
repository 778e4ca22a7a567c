namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserAndUsersPasswordRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class UserAndUsersPasswordRule : RulesBase<UserAndUsersPasswordDAO, UserAndUsersPasswordValidater>
    {
        public UserAndUsersPasswordRule(UserAndUsersPasswordDAO clsDAO) : base(clsDAO) { }
    }
}

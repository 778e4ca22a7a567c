namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserSessionRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class UserSessionRule : RulesBase<UserSessionDAO, UserSessionValidater>
    {
        public UserSessionRule(UserSessionDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersPasswordRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class UsersPasswordRule : RulesBase<UsersPasswordDAO, UsersPasswordValidater>
    {
        public UsersPasswordRule(UsersPasswordDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class UsersRule : RulesBase<UsersDAO, UsersValidater>
    {
        public UsersRule(UsersDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// UsersRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class UsersRules : RulesBase<UsersDAO, UsersValidate>
    {
        public UsersRules(UsersDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class AppUpdateRules : RulesBase<AppUpdateDAO, AppUpdateValidate>
    {
        public AppUpdateRules(AppUpdateDAO clsDAO) : base(clsDAO) { }
    }
}

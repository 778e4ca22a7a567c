namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class AppUpdateInfoRules : RulesBase<AppUpdateInfoDAO, AppUpdateInfoValidate>
    {
        public AppUpdateInfoRules(AppUpdateInfoDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// RemindRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class RemindRules : RulesBase<RemindDAO, RemindValidate>
    {
        public RemindRules(RemindDAO clsDAO) : base(clsDAO) { }
    }
}

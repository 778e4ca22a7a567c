namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// UpdateHistoryRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class UpdateHistoryRules : RulesBase<UpdateHistoryDAO, UpdateHistoryValidate>
    {
        public UpdateHistoryRules(UpdateHistoryDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// TrailItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class TrailItemsRules : RulesBase<TrailItemsDAO, TrailItemsValidate>
    {
        public TrailItemsRules(TrailItemsDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DeliverRankItemsRules : RulesBase<DeliverRankItemsDAO, DeliverRankItemsValidate>
    {
        public DeliverRankItemsRules(DeliverRankItemsDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DeliverRankMasterRules : RulesBase<DeliverRankMasterDAO, DeliverRankMasterValidate>
    {
        public DeliverRankMasterRules(DeliverRankMasterDAO clsDAO) : base(clsDAO) { }
    }
}

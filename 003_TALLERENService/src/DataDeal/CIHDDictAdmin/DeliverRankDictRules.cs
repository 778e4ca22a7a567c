namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DeliverRankDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DeliverRankDictRules : RulesBase<DeliverRankDictDAO, DeliverRankDictValidate>
    {
        public DeliverRankDictRules(DeliverRankDictDAO clsDAO) : base(clsDAO) { }
    }
}

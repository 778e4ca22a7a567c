namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutPatMedrecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OutPatMedrecRules : RulesBase<OutPatMedrecDAO, OutPatMedrecValidate>
    {
        public OutPatMedrecRules(OutPatMedrecDAO clsDAO) : base(clsDAO) { }
    }
}

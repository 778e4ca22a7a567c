namespace DataDeal.IHDADT
{
    /// <summary>
    /// PatsInTransferringRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatsInTransferringRules : RulesBase<PatsInTransferringDAO, PatsInTransferringValidate>
    {
        public PatsInTransferringRules(PatsInTransferringDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDADT
{
    /// <summary>
    /// TransferRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class TransferRules : RulesBase<TransferDAO, TransferValidate>
    {
        public TransferRules(TransferDAO clsDAO) : base(clsDAO) { }
    }
}

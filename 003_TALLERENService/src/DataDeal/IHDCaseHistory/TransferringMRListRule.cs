namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// TransferringMRListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class TransferringMRListRule : RulesBase<TransferringMRListDAO, TransferringMRListValidate>
    {
        public TransferringMRListRule(TransferringMRListDAO clsDAO) : base(clsDAO) { }
    }
}

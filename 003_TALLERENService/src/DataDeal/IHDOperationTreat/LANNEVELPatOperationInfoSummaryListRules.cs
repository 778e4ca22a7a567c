namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperationInfoSummaryListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LANNEVELPatOperationInfoSummaryListRules : RulesBase<LANNEVELPatOperationInfoSummaryListDAO, LANNEVELPatOperationInfoSummaryListValidate>
    {
        public LANNEVELPatOperationInfoSummaryListRules(LANNEVELPatOperationInfoSummaryListDAO clsDAO) : base(clsDAO) { }
    }
}

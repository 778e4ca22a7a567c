namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperationOrderListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LANNEVELPatOperationOrderListRules : RulesBase<LANNEVELPatOperationOrderListDAO, LANNEVELPatOperationOrderListValidate>
    {
        public LANNEVELPatOperationOrderListRules(LANNEVELPatOperationOrderListDAO clsDAO) : base(clsDAO) { }
    }
}

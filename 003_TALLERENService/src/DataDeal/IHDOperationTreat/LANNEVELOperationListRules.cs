namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LANNEVELOperationListRules : RulesBase<LANNEVELOperationListDAO, LANNEVELOperationListValidate>
    {
        public LANNEVELOperationListRules(LANNEVELOperationListDAO clsDAO) : base(clsDAO) { }
    }
}

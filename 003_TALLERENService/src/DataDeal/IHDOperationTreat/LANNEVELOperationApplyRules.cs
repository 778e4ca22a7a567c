namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationApplyRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LANNEVELOperationApplyRules : RulesBase<LANNEVELOperationApplyDAO, LANNEVELOperationApplyValidate>
    {
        public LANNEVELOperationApplyRules(LANNEVELOperationApplyDAO clsDAO) : base(clsDAO) { }
    }
}

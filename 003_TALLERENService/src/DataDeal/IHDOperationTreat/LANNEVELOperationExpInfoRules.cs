namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationExpInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LANNEVELOperationExpInfoRules : RulesBase<LANNEVELOperationExpInfoDAO, LANNEVELOperationExpInfoValidate>
    {
        public LANNEVELOperationExpInfoRules(LANNEVELOperationExpInfoDAO clsDAO) : base(clsDAO) { }
    }
}

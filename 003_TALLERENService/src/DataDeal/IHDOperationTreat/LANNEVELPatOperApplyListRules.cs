namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperApplyListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class LANNEVELPatOperApplyListRules : RulesBase<LANNEVELPatOperApplyListDAO, LANNEVELPatOperApplyListValidate>
    {
        public LANNEVELPatOperApplyListRules(LANNEVELPatOperApplyListDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationApplyRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OperationApplyRules : RulesBase<OperationApplyDAO, OperationApplyValidate>
    {
        public OperationApplyRules(OperationApplyDAO clsDAO) : base(clsDAO) { }
    }
}

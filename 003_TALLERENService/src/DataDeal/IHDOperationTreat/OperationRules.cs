namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OperationRules : RulesBase<OperationDAO, OperationValidate>
    {
        public OperationRules(OperationDAO clsDAO) : base(clsDAO) { }
    }
}

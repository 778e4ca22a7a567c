namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationNameRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OperationNameRules : RulesBase<OperationNameDAO, OperationNameValidate>
    {
        public OperationNameRules(OperationNameDAO clsDAO) : base(clsDAO) { }
    }
}

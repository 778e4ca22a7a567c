namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OperationMasterRules : RulesBase<OperationMasterDAO, OperationMasterValidate>
    {
        public OperationMasterRules(OperationMasterDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationItemDataRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OperationItemDataRules : RulesBase<OperationItemDataDAO, OperationItemDataValidate>
    {
        public OperationItemDataRules(OperationItemDataDAO clsDAO) : base(clsDAO) { }
    }
}

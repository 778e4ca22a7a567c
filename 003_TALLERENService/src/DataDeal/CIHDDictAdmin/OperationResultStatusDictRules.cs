namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationResultStatusDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OperationResultStatusDictRules : RulesBase<OperationResultStatusDictDAO, OperationResultStatusDictValidate>
    {
        public OperationResultStatusDictRules(OperationResultStatusDictDAO clsDAO) : base(clsDAO) { }
    }
}

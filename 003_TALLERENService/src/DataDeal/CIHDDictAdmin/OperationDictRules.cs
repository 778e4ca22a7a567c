namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OperationDictRules : RulesBase<OperationDictDAO, OperationDictValidate>
    {
        public OperationDictRules(OperationDictDAO clsDAO) : base(clsDAO) { }
    }
}

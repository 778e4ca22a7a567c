namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScaleDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OperationScaleDictRules : RulesBase<OperationScaleDictDAO, OperationScaleDictValidate>
    {
        public OperationScaleDictRules(OperationScaleDictDAO clsDAO) : base(clsDAO) { }
    }
}

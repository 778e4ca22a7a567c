namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PerformFreqDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PerformFreqDictRules : RulesBase<PerformFreqDictDAO, PerformFreqDictValidate>
    {
        public PerformFreqDictRules(PerformFreqDictDAO clsDAO) : base(clsDAO) { }
    }
}

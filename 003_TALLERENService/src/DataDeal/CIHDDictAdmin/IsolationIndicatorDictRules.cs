namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IsolationIndicatorDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IsolationIndicatorDictRules : RulesBase<IsolationIndicatorDictDAO, IsolationIndicatorDictValidate>
    {
        public IsolationIndicatorDictRules(IsolationIndicatorDictDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDictConfigRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDDictConfigRules : RulesBase<IHDDictConfigDAO, IHDDictConfigValidate>
    {
        public IHDDictConfigRules(IHDDictConfigDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AreaDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class AreaDictRules : RulesBase<AreaDictDAO, AreaDictValidate>
    {
        public AreaDictRules(AreaDictDAO clsDAO) : base(clsDAO) { }
    }
}

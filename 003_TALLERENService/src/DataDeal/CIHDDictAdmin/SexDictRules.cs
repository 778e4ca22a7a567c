namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SexDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class SexDictRules : RulesBase<SexDictDAO, SexDictValidate>
    {
        public SexDictRules(SexDictDAO clsDAO) : base(clsDAO) { }
    }
}

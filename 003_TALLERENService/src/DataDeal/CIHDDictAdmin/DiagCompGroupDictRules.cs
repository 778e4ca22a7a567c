namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCompGroupDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DiagCompGroupDictRules : RulesBase<DiagCompGroupDictDAO, DiagCompGroupDictValidate>
    {
        public DiagCompGroupDictRules(DiagCompGroupDictDAO clsDAO) : base(clsDAO) { }
    }
}

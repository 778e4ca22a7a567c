namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DiagnosisDictRules : RulesBase<DiagnosisDictDAO, DiagnosisDictValidate>
    {
        public DiagnosisDictRules(DiagnosisDictDAO clsDAO) : base(clsDAO) { }
    }
}

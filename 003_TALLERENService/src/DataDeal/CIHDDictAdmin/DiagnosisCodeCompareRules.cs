namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisCodeCompareRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DiagnosisCodeCompareRules : RulesBase<DiagnosisCodeCompareDAO, DiagnosisCodeCompareValidate>
    {
        public DiagnosisCodeCompareRules(DiagnosisCodeCompareDAO clsDAO) : base(clsDAO) { }
    }
}

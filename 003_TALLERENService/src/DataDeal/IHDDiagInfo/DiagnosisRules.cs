namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosisRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DiagnosisRules : RulesBase<DiagnosisDAO, DiagnosisValidate>
    {
        public DiagnosisRules(DiagnosisDAO clsDAO) : base(clsDAO) { }
    }
}

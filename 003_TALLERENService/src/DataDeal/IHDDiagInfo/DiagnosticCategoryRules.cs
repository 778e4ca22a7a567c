namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagnosticCategoryRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DiagnosticCategoryRules : RulesBase<DiagnosticCategoryDAO, DiagnosticCategoryValidate>
    {
        public DiagnosticCategoryRules(DiagnosticCategoryDAO clsDAO) : base(clsDAO) { }
    }
}

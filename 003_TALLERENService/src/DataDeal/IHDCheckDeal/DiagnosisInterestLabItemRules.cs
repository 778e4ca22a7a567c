namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// DiagnosisInterestLabItemRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DiagnosisInterestLabItemRules : RulesBase<DiagnosisInterestLabItemDAO, DiagnosisInterestLabItemValidate>
    {
        public DiagnosisInterestLabItemRules(DiagnosisInterestLabItemDAO clsDAO) : base(clsDAO) { }
    }
}

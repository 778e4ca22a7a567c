namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DiagnosisTypeDictRules : RulesBase<DiagnosisTypeDictDAO, DiagnosisTypeDictValidate>
    {
        public DiagnosisTypeDictRules(DiagnosisTypeDictDAO clsDAO) : base(clsDAO) { }
    }
}

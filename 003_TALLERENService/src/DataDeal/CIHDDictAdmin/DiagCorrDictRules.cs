namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCorrDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DiagCorrDictRules : RulesBase<DiagCorrDictDAO, DiagCorrDictValidate>
    {
        public DiagCorrDictRules(DiagCorrDictDAO clsDAO) : base(clsDAO) { }
    }
}

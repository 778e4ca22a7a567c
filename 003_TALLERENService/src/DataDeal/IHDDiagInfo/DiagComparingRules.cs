namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagComparingRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DiagComparingRules : RulesBase<DiagComparingDAO, DiagComparingValidate>
    {
        public DiagComparingRules(DiagComparingDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// IHDPatDiagnosisListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDPatDiagnosisListRules : RulesBase<IHDPatDiagnosisListDAO, IHDPatDiagnosisListValidate>
    {
        public IHDPatDiagnosisListRules(IHDPatDiagnosisListDAO clsDAO) : base(clsDAO) { }
    }
}

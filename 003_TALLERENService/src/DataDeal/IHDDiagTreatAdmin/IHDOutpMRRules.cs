namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDOutpMRRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDOutpMRRules : RulesBase<IHDOutpMRDAO, IHDOutpMRValidate>
    {
        public IHDOutpMRRules(IHDOutpMRDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDOutpPrescRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDOutpPrescRules : RulesBase<IHDOutpPrescDAO, IHDOutpPrescValidate>
    {
        public IHDOutpPrescRules(IHDOutpPrescDAO clsDAO) : base(clsDAO) { }
    }
}

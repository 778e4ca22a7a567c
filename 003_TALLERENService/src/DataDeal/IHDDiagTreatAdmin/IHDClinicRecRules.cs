namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDClinicRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDClinicRecRules : RulesBase<IHDClinicRecDAO, IHDClinicRecValidate>
    {
        public IHDClinicRecRules(IHDClinicRecDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicVSChargeRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDClinicVSChargeRules : RulesBase<IHDClinicVSChargeDAO, IHDClinicVSChargeValidate>
    {
        public IHDClinicVSChargeRules(IHDClinicVSChargeDAO clsDAO) : base(clsDAO) { }
    }
}

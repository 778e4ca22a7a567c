namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ClinicVsChargeRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ClinicVsChargeRules : RulesBase<ClinicVsChargeDAO, ClinicVsChargeValidate>
    {
        public ClinicVsChargeRules(ClinicVsChargeDAO clsDAO) : base(clsDAO) { }
    }
}

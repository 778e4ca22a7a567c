namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// VitalSignsRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class VitalSignsRecRules : RulesBase<VitalSignsRecDAO, VitalSignsRecValidate>
    {
        public VitalSignsRecRules(VitalSignsRecDAO clsDAO) : base(clsDAO) { }
    }
}

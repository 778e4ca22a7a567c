namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ChargeTypeVsIdentityRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ChargeTypeVsIdentityRules : RulesBase<ChargeTypeVsIdentityDAO, ChargeTypeVsIdentityValidate>
    {
        public ChargeTypeVsIdentityRules(ChargeTypeVsIdentityDAO clsDAO) : base(clsDAO) { }
    }
}

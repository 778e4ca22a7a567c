namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodApplyRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BloodApplyRules : RulesBase<BloodApplyDAO, BloodApplyValidate>
    {
        public BloodApplyRules(BloodApplyDAO clsDAO) : base(clsDAO) { }
    }
}

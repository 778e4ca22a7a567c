namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodComponentRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BloodComponentRules : RulesBase<BloodComponentDAO, BloodComponentValidate>
    {
        public BloodComponentRules(BloodComponentDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodCapacityRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BloodCapacityRules : RulesBase<BloodCapacityDAO, BloodCapacityValidate>
    {
        public BloodCapacityRules(BloodCapacityDAO clsDAO) : base(clsDAO) { }
    }
}

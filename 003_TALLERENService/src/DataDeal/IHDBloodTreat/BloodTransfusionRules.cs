namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodTransfusionRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BloodTransfusionRules : RulesBase<BloodTransfusionDAO, BloodTransfusionValidate>
    {
        public BloodTransfusionRules(BloodTransfusionDAO clsDAO) : base(clsDAO) { }
    }
}

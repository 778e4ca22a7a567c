namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// ScheduledOperationNameRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ScheduledOperationNameRules : RulesBase<ScheduledOperationNameDAO, ScheduledOperationNameValidate>
    {
        public ScheduledOperationNameRules(ScheduledOperationNameDAO clsDAO) : base(clsDAO) { }
    }
}

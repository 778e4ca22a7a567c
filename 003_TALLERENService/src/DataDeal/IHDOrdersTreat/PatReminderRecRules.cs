namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// PatReminderRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatReminderRecRules : RulesBase<PatReminderRecDAO, PatReminderRecValidate>
    {
        public PatReminderRecRules(PatReminderRecDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDCriticalTendPlanTemplateListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDCriticalTendPlanTemplateListRules : RulesBase<IHDCriticalTendPlanTemplateListDAO, IHDCriticalTendPlanTemplateListValidate>
    {
        public IHDCriticalTendPlanTemplateListRules(IHDCriticalTendPlanTemplateListDAO clsDAO) : base(clsDAO) { }
    }
}

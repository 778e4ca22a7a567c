namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CriticaltendPlanTemplateRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class CriticaltendPlanTemplateRules : RulesBase<CriticaltendPlanTemplateDAO, CriticaltendPlanTemplateValidate>
    {
        public CriticaltendPlanTemplateRules(CriticaltendPlanTemplateDAO clsDAO) : base(clsDAO) { }
    }
}

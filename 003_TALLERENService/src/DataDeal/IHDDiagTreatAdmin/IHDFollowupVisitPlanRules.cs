namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDFollowupVisitPlanRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDFollowupVisitPlanRules : RulesBase<IHDFollowupVisitPlanDAO, IHDFollowupVisitPlanValidate>
    {
        public IHDFollowupVisitPlanRules(IHDFollowupVisitPlanDAO clsDAO) : base(clsDAO) { }
    }
}

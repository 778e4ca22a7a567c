namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class FollowupVisitRules : RulesBase<FollowupVisitDAO, FollowupVisitValidate>
    {
        public FollowupVisitRules(FollowupVisitDAO clsDAO) : base(clsDAO) { }
    }
}

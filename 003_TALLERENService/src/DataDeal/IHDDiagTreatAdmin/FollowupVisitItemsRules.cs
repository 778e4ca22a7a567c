namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class FollowupVisitItemsRules : RulesBase<FollowupVisitItemsDAO, FollowupVisitItemsValidate>
    {
        public FollowupVisitItemsRules(FollowupVisitItemsDAO clsDAO) : base(clsDAO) { }
    }
}

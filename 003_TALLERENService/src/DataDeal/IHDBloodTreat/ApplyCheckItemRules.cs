namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// ApplyCheckItemRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class ApplyCheckItemRules : RulesBase<ApplyCheckItemDAO, ApplyCheckItemValidate>
    {
        public ApplyCheckItemRules(ApplyCheckItemDAO clsDAO) : base(clsDAO) { }
    }
}

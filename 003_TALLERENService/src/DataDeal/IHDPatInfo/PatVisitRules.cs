namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatVisitRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class PatVisitRules : RulesBase<PatVisitDAO, PatVisitValidate>
    {
        public PatVisitRules(PatVisitDAO clsDAO) : base(clsDAO) { }
    }
}

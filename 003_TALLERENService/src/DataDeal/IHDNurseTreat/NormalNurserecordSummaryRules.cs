namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NormalNurserecordSummaryRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class NormalNurserecordSummaryRules : RulesBase<NormalNurserecordSummaryDAO, NormalNurserecordSummaryValidate>
    {
        public NormalNurserecordSummaryRules(NormalNurserecordSummaryDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IllpatientNurserecordPlanRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IllpatientNurserecordPlanRules : RulesBase<IllpatientNurserecordPlanDAO, IllpatientNurserecordPlanValidate>
    {
        public IllpatientNurserecordPlanRules(IllpatientNurserecordPlanDAO clsDAO) : base(clsDAO) { }
    }
}

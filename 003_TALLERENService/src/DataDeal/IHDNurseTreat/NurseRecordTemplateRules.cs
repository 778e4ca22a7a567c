namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NurseRecordTemplateRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class NurseRecordTemplateRules : RulesBase<NurseRecordTemplateDAO, NurseRecordTemplateValidate>
    {
        public NurseRecordTemplateRules(NurseRecordTemplateDAO clsDAO) : base(clsDAO) { }
    }
}

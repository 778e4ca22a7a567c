namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NurserecordImagesheetRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class NurserecordImagesheetRules : RulesBase<NurserecordImagesheetDAO, NurserecordImagesheetValidate>
    {
        public NurserecordImagesheetRules(NurserecordImagesheetDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NormalNurserecordSheetRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class NormalNurserecordSheetRules : RulesBase<NormalNurserecordSheetDAO, NormalNurserecordSheetValidate>
    {
        public NormalNurserecordSheetRules(NormalNurserecordSheetDAO clsDAO) : base(clsDAO) { }
    }
}

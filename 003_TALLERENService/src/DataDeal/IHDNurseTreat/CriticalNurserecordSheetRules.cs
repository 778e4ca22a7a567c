namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CriticalNurserecordSheetRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class CriticalNurserecordSheetRules : RulesBase<CriticalNurserecordSheetDAO, CriticalNurserecordSheetValidate>
    {
        public CriticalNurserecordSheetRules(CriticalNurserecordSheetDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DosageUnitsDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class DosageUnitsDictRules : RulesBase<DosageUnitsDictDAO, DosageUnitsDictValidate>
    {
        public DosageUnitsDictRules(DosageUnitsDictDAO clsDAO) : base(clsDAO) { }
    }
}

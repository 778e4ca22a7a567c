namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillUnitsDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BillUnitsDictRules : RulesBase<BillUnitsDictDAO, BillUnitsDictValidate>
    {
        public BillUnitsDictRules(BillUnitsDictDAO clsDAO) : base(clsDAO) { }
    }
}

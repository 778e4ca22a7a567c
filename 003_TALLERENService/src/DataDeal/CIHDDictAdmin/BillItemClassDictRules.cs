namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillItemClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BillItemClassDictRules : RulesBase<BillItemClassDictDAO, BillItemClassDictValidate>
    {
        public BillItemClassDictRules(BillItemClassDictDAO clsDAO) : base(clsDAO) { }
    }
}

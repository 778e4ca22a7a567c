namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BedClassDictRules : RulesBase<BedClassDictDAO, BedClassDictValidate>
    {
        public BedClassDictRules(BedClassDictDAO clsDAO) : base(clsDAO) { }
    }
}

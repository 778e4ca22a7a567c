namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedApprovedTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BedApprovedTypeDictRules : RulesBase<BedApprovedTypeDictDAO, BedApprovedTypeDictValidate>
    {
        public BedApprovedTypeDictRules(BedApprovedTypeDictDAO clsDAO) : base(clsDAO) { }
    }
}

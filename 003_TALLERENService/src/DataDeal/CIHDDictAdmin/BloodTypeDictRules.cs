namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class BloodTypeDictRules : RulesBase<BloodTypeDictDAO, BloodTypeDictValidate>
    {
        public BloodTypeDictRules(BloodTypeDictDAO clsDAO) : base(clsDAO) { }
    }
}

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AdministrationDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class AdministrationDictRules : RulesBase<AdministrationDictDAO, AdministrationDictValidate>
    {
        public AdministrationDictRules(AdministrationDictDAO clsDAO) : base(clsDAO) { }
    }
}

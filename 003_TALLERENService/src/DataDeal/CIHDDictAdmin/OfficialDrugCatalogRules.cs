namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OfficialDrugCatalogRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class OfficialDrugCatalogRules : RulesBase<OfficialDrugCatalogDAO, OfficialDrugCatalogValidate>
    {
        public OfficialDrugCatalogRules(OfficialDrugCatalogDAO clsDAO) : base(clsDAO) { }
    }
}

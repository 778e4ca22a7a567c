namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OfficialDrugCatalogValidate：参数校验
    /// </summary>
    public partial class OfficialDrugCatalogValidate : ValidateBase
    {
    }
}

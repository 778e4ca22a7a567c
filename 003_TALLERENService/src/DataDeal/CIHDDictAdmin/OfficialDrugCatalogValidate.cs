namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OfficialDrugCatalogValidate：参数校验
    /// </summary>
    public class OfficialDrugCatalogValidate : ValidateBase
    {
    }
}

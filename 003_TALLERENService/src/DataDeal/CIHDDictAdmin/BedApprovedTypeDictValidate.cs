namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedApprovedTypeDictValidate：参数校验
    /// </summary>
    public class BedApprovedTypeDictValidate : ValidateBase
    {
    }
}

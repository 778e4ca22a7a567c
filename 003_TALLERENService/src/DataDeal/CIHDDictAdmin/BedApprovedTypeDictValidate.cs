namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedApprovedTypeDictValidate：参数校验
    /// </summary>
    public partial class BedApprovedTypeDictValidate : ValidateBase
    {
    }
}

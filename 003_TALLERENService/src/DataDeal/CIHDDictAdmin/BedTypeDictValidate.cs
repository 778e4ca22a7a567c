namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedTypeDictValidate：参数校验
    /// </summary>
    public class BedTypeDictValidate : ValidateBase
    {
    }
}

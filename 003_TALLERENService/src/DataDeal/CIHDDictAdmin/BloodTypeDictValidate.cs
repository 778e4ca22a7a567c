namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodTypeDictValidate：参数校验
    /// </summary>
    public class BloodTypeDictValidate : ValidateBase
    {
    }
}

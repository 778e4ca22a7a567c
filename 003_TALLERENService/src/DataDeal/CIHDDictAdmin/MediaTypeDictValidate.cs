namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaTypeDictValidate：参数校验
    /// </summary>
    public class MediaTypeDictValidate : ValidateBase
    {
    }
}

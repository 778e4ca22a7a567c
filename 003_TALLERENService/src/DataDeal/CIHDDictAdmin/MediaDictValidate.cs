namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaDictValidate：参数校验
    /// </summary>
    public class MediaDictValidate : ValidateBase
    {
    }
}

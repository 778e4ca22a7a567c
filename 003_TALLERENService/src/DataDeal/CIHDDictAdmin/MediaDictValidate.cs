namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaDictValidate：参数校验
    /// </summary>
    public partial class MediaDictValidate : ValidateBase
    {
    }
}

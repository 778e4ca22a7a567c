namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// MediaLibraryValidate：参数校验
    /// </summary>
    public class MediaLibraryValidate : ValidateBase
    {
    }
}

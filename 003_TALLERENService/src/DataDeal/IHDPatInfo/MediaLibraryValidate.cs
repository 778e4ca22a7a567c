namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// MediaLibraryValidate：参数校验
    /// </summary>
    public partial class MediaLibraryValidate : ValidateBase
    {
    }
}

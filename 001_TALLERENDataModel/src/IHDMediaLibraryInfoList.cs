using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 媒体信息列表类
    /// </summary>
    [CollectionDataContract(Name = "IHDMediaLibraryInfoList", ItemName = "IHDMediaLibraryInfo")]
    public class IHDMediaLibraryInfoList : IHDList<IHDMediaLibraryInfo>
    {
    }
}

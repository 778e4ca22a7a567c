using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 媒体分类类别列表
    /// </summary>
    [CollectionDataContract(Name = "IHDMediaTypeList", ItemName = "IHDMediaType")]
    public class IHDMediaTypeList : IHDList<IHDMediaType>
    {
    }
}

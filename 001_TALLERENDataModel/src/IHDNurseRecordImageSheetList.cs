using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 护理记录单图像页的集合
    /// </summary>
    [CollectionDataContract]
    public class IHDNurseRecordImageSheetList : IHDList<IHDNurseRecordImageSheet>
    {

    }
}

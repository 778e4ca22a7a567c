using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 药品字典列表
    /// </summary>
    [CollectionDataContract]
    public class IHDDrugDictList: IHDList<IHDDrugDict>
    {
    }
}

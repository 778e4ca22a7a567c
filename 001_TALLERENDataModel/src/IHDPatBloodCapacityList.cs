using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人用血历史表
    /// </summary>
    [CollectionDataContract]
    public class IHDPatBloodCapacityList: IHDList<IHDPatBloodCapacity>
    {
    }
}

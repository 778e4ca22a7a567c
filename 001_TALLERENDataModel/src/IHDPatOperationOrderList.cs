using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人手术医嘱列表
    /// </summary>
    [CollectionDataContract]
    public class IHDPatOperationOrderList: IHDList<IHDPatOperationOrder>
    {
    }
}

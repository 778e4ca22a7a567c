using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人转科数据列表
    /// </summary>
    [CollectionDataContract]
    public class IHDPatAdtLogList : IHDList<IHDPatAdtLog>
    {}
}

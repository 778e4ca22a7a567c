using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 删除提醒数据列表
    /// </summary>
    [CollectionDataContract]
    public class IHDDeleteRemindList : IHDList<IHDDeleteRemind>
    {}
}

using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// ATS事件表业务集合
    /// </summary>
    [CollectionDataContract]
    public class IHDEvtInfoList : IHDList<IHDEvtInfo>
    {
    }
}

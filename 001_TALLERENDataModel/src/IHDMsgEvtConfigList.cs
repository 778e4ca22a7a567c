using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// ATS消息事件表业务集合
    /// </summary>
    [CollectionDataContract]
    public class IHDMsgEvtConfigList : IHDList<IHDMsgEvtConfig>
    {
    }
}

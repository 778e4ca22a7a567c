using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// ATS消息处理结果表业务集合
    /// </summary>
    [CollectionDataContract]
    public class IHDMsgRsltDictList : IHDList<IHDMsgRsltDict>
    {
    }
}

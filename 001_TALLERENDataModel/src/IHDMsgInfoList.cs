using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// ATS消息表业务集合
    /// </summary>
    [CollectionDataContract]
    public class IHDMsgInfoList : IHDList<IHDMsgInfo>
    {
    }
}

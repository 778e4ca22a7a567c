using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医生工作站等候队列对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELWaitQueueInfoList : LANNEVELList<LANNEVELWaitQueueInfo>
    {
        // 构造函数
        public LANNEVELWaitQueueInfoList() { }
    }
}

using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 执行频度字典集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELPerformFreqList : LANNEVELList<LANNEVELPerformFreq>
    {
        // 构造函数
        public LANNEVELPerformFreqList() { }
    }
}

using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 性别字典集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELSexList : LANNEVELList<LANNEVELSex>
    {
        // 构造函数
        public LANNEVELSexList() { }
    }
}

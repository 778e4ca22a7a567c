using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 化验样本类型集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELSpecimanList : LANNEVELList<LANNEVELSpeciman>
    {
        // 构造函数
        public LANNEVELSpecimanList() { }
    }
}

using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 仪器检查子类集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELExamSubClassList : LANNEVELList<LANNEVELExamSubClass>
    {
        // 构造函数
        public LANNEVELExamSubClassList() { }
    }
}

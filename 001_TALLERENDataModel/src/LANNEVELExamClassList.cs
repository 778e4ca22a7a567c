using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 仪器检查大类集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELExamClassList : LANNEVELList<LANNEVELExamClass>
    {
        // 构造函数
        public LANNEVELExamClassList() { }
    }
}

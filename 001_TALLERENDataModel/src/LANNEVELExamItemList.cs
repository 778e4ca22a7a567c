using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 仪器检查项目集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELExamItemList : LANNEVELList<LANNEVELExamItem>
    {
        // 构造函数
        public LANNEVELExamItemList() { }
    }
}

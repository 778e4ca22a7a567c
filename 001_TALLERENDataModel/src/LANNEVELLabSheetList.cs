using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 化验项目小类名称集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELLabSheetList : LANNEVELList<LANNEVELLabSheet>
    {
        // 构造函数
        public LANNEVELLabSheetList() { }
    }
}

using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    ///存储编码集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELStrGroupCodeList : LANNEVELList<string>
    {
        // 构造函数
        public LANNEVELStrGroupCodeList() { }
    }
}

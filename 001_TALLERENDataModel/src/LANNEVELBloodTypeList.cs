using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 血型字典集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELBloodTypeList : LANNEVELList<LANNEVELBloodType>
    {
        // 构造函数
        public LANNEVELBloodTypeList() { }
    }
}

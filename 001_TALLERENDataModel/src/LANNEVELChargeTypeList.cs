using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 费用类别字典集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELChargeTypeList : LANNEVELList<LANNEVELChargeType>
    {
        // 构造函数
        public LANNEVELChargeTypeList() { }
    }
}

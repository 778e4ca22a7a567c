using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 用量信息集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELDosageInfoList : LANNEVELList<LANNEVELDosageInfo>
    {
        // 构造函数
        public LANNEVELDosageInfoList() { }
    }
}

using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 指定患者的某次就诊记录集合
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELClinicRecList : LANNEVELList<LANNEVELClinicRec>
    {
        // 构造函数
        public LANNEVELClinicRecList() { }
    }
}

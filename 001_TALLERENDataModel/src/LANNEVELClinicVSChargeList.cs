using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 诊置目录对费用目录的对照 集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELClinicVSChargeList : LANNEVELList<LANNEVELClinicVSCharge>
    {
        // 构造函数
        public LANNEVELClinicVSChargeList() { }
    }
}

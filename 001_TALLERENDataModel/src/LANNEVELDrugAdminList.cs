using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 药品给药途径字典集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELDrugAdminList : LANNEVELList<LANNEVELDrugAdmin>
    {
        // 构造函数
        public LANNEVELDrugAdminList() { }
    }
}

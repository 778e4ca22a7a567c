using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 员工信息集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELStaffList : LANNEVELList<LANNEVELStaff>
    {
        // 构造函数
        public LANNEVELStaffList() { }
    }
}

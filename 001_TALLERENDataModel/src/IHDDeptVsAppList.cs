using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// ATS消息申请科室和消息中心对应表业务集合
    /// </summary>
    [CollectionDataContract]
    public class IHDDeptVsAppList : IHDList<IHDDeptVsApp>
    {
    }
}

using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 血制品列表
    /// </summary>
    [CollectionDataContract]
    public class IHDBloodComponentList : IHDList<IHDBloodComponent>
    {
        
    }
}

using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 出院类型表
    /// </summary>
    [CollectionDataContract]
    public class IHDDischargeTypeList : IHDList<IHDDischargeType>
    { }
}

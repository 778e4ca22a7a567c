using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// ATS系统属性表业务集合
    /// </summary>
    [CollectionDataContract]
    public class IHDClinicSystemClassList : IHDList<IHDClinicSystemClass>
    {
    }
}

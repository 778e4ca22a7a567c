using System.Collections.Generic;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检验号集合
    /// </summary>
    [CollectionDataContract]
    public class IHDTestNoList : List<string>
    {
    }
}

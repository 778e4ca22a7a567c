using System.Collections.Generic;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检查号集合 
    /// </summary>
    [CollectionDataContract]
    public class IHDExamNoList : List<string>
    {
    }
}

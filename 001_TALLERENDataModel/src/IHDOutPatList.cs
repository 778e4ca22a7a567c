using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 出院病人集
    /// </summary>
    [CollectionDataContract]
    public class IHDOutPatList:IHDList<IHDOutPat>
    {
    }
}

using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 科间转换病人
    /// </summary>
    [CollectionDataContract]
    public class IHDADTPatList:IHDList<IHDADTPat>
    {
    }
}

using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 药品发药记录集合
    /// </summary>
    [CollectionDataContract]
    public class IHDDrugDispenseRecList : IHDList<IHDDrugDispenseRec>
    {
    }
}

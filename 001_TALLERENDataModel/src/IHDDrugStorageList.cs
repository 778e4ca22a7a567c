/*
 * Serializes as a collection contract; IHDDrugStorageDept uses it to hold one group's stores.
 */
using System.Runtime.Serialization; 

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDDrugStorageList : IHDList<IHDDrugStorage>
    { }
}

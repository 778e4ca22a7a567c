/*
 * Serializes as a collection contract of IHDDrugStorageDept groups.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDDrugStorageDeptList : IHDList<IHDDrugStorageDept>
    { }
}

/*
 * Serializes as a collection contract of IHDExamMasterItems registration records.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDExamMasterItemsList : IHDList<IHDExamMasterItems>
    { }
}

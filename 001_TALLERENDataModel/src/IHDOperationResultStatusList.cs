/*
 * Serializable collection of IHDOperationResultStatus records, with no members of its own.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDOperationResultStatusList : IHDList<IHDOperationResultStatus>
    {
    }
}

/*
 * Serializable collection of IHDCardOrder records, adding no members of its own.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDCardOrderList : IHDList<IHDCardOrder>
    {
    }
}

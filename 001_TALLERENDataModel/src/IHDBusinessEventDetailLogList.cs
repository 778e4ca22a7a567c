/*
 * Serializes as a bare collection of IHDBusinessEventDetailLog items, not an object with members.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDBusinessEventDetailLogList : IHDList<IHDBusinessEventDetailLog>
    {
    }
}

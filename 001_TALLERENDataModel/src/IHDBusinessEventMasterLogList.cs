/*
 * Serializes as a bare collection of IHDBusinessEventMasterLog items rather than as an object.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDBusinessEventMasterLogList : IHDList<IHDBusinessEventMasterLog>
    {
    }
}

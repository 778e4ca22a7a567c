/*
 * Serializes as a bare collection of IHDDBAuditLog items rather than as an object.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDDBAuditLogList : IHDList<IHDDBAuditLog>
    {
    }
}

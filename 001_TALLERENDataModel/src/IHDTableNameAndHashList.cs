/*
 * Serializes as a collection contract of IHDTableNameAndHash pairs.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDTableNameAndHashList : IHDList<IHDTableNameAndHash>
    { }
}

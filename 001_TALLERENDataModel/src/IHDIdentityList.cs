/*
 * Serializes as a collection contract of IHDIdentity entries.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDIdentityList : IHDList<IHDIdentity>
    { }
}

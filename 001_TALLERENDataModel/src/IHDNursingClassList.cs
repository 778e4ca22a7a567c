/*
 * Serializes as a collection contract of IHDNursingClass entries.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDNursingClassList : IHDList<IHDNursingClass>
    { }
}

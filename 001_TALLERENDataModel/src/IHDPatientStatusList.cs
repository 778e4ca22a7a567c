/*
 * Serializes as a collection contract of IHDPatientStatus entries.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDPatientStatusList : IHDList<IHDPatientStatus>
    { }
}

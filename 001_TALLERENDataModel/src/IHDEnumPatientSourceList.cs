/*
 * Serializable collection of IHDEnumPatientSource values; the parameterless constructor lets the
 * serializer create it when reading.
 */
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [CollectionDataContract()]
    public class IHDEnumPatientSourceList : IHDList<IHDEnumPatientSource>
    {
                public IHDEnumPatientSourceList() : base() { }
    }
}

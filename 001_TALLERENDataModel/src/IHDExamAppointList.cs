/*
 * Serializable collection of IHDExamAppoint records; the parameterless constructor lets the
 * serializer create it.
 */
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [CollectionDataContract()]
    public class IHDExamAppointList : IHDList<IHDExamAppoint>
    {
                public IHDExamAppointList() : base() { }
    }
}

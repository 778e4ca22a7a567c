/*
 * Serializable collection of IHDEnumResultStatus values; the parameterless constructor lets the
 * serializer build it on read.
 */
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [CollectionDataContract()]
    public class IHDEnumResultStatusList : IHDList<IHDEnumResultStatus>
    {
                public IHDEnumResultStatusList() : base() { }
    }
}

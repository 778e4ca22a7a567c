/*
 * Serializable collection of IHDEnumChargeIndicator values; the parameterless constructor lets the
 * serializer create it when reading.
 */
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [CollectionDataContract()]
    public class IHDEnumChargeIndicatorList : IHDList<IHDEnumChargeIndicator>
    {
                public IHDEnumChargeIndicatorList() : base() { }
    }
}

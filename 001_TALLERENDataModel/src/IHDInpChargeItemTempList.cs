/*
 * Serializable collection of IHDInpChargeItemTemp records; the parameterless constructor lets the
 * serializer create the list when reading.
 */
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [CollectionDataContract()]
    public class IHDInpChargeItemTempList : IHDList<IHDInpChargeItemTemp>
    {
                public IHDInpChargeItemTempList() : base() { }
    }
}

/*
 * Serializable collection of IHDChargeItemPrice records; the public parameterless constructor lets
 * the serializer create the list when reading.
 */
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [CollectionDataContract()]
    public class IHDChargeItemPriceList : IHDList<IHDChargeItemPrice>
    {
                public IHDChargeItemPriceList() : base() { }
    }
}

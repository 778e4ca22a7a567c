/*
 * Serializes as a collection contract whose elements each go over the wire as IHDCurPrice.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDCurPriceList : IHDList<IHDCurPrice>
    { }
}

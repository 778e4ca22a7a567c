/*
 * Serializes as a collection contract of IHDRISCurrentPrice entries.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDRISCurrentPriceList : IHDList<IHDRISCurrentPrice>
    { }
}

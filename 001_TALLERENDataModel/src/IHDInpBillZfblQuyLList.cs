/*
 * Serializes as a collection contract of IHDInpBillZfblQuyL billing lines.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDInpBillZfblQuyLList : IHDList<IHDInpBillZfblQuyL>
    { }
}

/*
 * Serializes as a collection contract of IHDInpBillZFBLL entries.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDInpBillZFBLLList : IHDList<IHDInpBillZFBLL>
    { }
}

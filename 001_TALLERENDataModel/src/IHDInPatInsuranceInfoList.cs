/*
 * Serializes a set of IHDInPatInsuranceInfo records as one collection contract.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDInPatInsuranceInfoList : IHDList<IHDInPatInsuranceInfo>
    {
    }
}

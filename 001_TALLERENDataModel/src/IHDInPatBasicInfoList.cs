/*
 * Serializes a set of IHDInPatBasicInfo records as one collection contract.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDInPatBasicInfoList:IHDList<IHDInPatBasicInfo>
    {
    }
}

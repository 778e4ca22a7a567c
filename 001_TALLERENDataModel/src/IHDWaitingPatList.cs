/*
 * Serializes a set of IHDWaitingPat records as one collection contract.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDWaitingPatList:IHDList<IHDWaitingPat>
    {
    }
}

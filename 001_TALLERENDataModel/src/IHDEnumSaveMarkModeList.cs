/*
 * Serializes as a bare collection of IHDEnumSaveMarkMode items rather than as an object.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
        [CollectionDataContract]
    public class IHDEnumSaveMarkModeList : IHDList<IHDEnumSaveMarkMode>
    {
    }
}

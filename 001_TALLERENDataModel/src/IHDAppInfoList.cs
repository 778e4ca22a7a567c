/*
 * Collection contract that serializes a list of IHDAppInfo items through IHDList.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDAppInfoList : IHDList<IHDAppInfo>
    {
    }
}

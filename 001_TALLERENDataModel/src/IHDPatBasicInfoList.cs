/*
 * Serializable collection contract for sending a list of patient basic-information records.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDPatBasicInfoList : IHDList<IHDPatBasicInfo>
    {
    }
}

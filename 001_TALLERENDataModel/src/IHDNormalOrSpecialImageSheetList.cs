/*
 * Named list type for the normal-or-special sheet objects, serialized under CollectionDataContract
 * as a sequence of IHDNormalOrSpecialImageSheet items.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 普通或特殊记录单实体集合
    /// </summary>
    [CollectionDataContract]
    public class IHDNormalOrSpecialImageSheetList : IHDList<IHDNormalOrSpecialImageSheet>
    {
        public IHDNormalOrSpecialImageSheetList()
        {
        }
    }
}

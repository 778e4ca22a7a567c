/*
 * Named list type for special nursing record entries, serialized under CollectionDataContract as a
 * sequence of IHDSpecialNurseRecord items.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 特护记录单实体集合
    /// </summary>
    [CollectionDataContract]
    public class IHDSpecialNurseRecordList : IHDList<IHDSpecialNurseRecord>
    {
        public IHDSpecialNurseRecordList()
        {
        }
    }
}

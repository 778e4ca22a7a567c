/*
 * Serializable collection of IHDTBClinicTypeDict records, with no members of its own.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDTBClinicTypeDictList : IHDList<IHDTBClinicTypeDict>
    {       
        
    }
}

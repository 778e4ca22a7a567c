/*
 * Serializable collection of IHDNurseMeal records, with no members of its own.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDNurseMealList : IHDList<IHDNurseMeal>
    {
    }
}

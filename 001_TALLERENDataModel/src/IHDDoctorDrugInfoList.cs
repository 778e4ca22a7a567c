/*
 * Serializable collection of IHDDoctorDrugInfo records, with no members of its own.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDDoctorDrugInfoList : IHDList<IHDDoctorDrugInfo>
    {
    }
}

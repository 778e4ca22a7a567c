/*
 * Serializes as a collection contract of IHDRISClinicVSCharge mapping rows.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDRISClinicVSChargeList : IHDList<IHDRISClinicVSCharge>
    { }
}

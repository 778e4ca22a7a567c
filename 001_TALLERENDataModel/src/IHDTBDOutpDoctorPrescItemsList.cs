/*
 * A named collection of IHDTBDOutpDoctorPrescItems for data-contract serialization, adding no
 * members.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
	[CollectionDataContract]
	public class IHDTBDOutpDoctorPrescItemsList : LANNEVELList<IHDTBDOutpDoctorPrescItems>
	{
	}
}

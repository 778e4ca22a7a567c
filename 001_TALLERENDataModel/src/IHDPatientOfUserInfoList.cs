/*
 * Serializes as a collection contract of IHDPatientOfUserInfo patient-user links.
 */
using System.Runtime.Serialization; 

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDPatientOfUserInfoList : IHDList<IHDPatientOfUserInfo>
    { }
}

/*
 * Serializable collection of IHDInsuranceAccounts records, with no members of its own.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDInsuranceAccountsList : IHDList<IHDInsuranceAccounts>
    {
    }  
}

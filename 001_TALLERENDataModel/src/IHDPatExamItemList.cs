/*
 * Serializes as a bare collection of IHDPatExamItem items rather than as an object.
 */
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDPatExamItemList : IHDList<IHDPatExamItem>
    {
    }
}

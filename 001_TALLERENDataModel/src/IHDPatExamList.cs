/*
 * Declares the serializable collection type that carries IHDPatExam items.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    [CollectionDataContract()]
    public class IHDPatExamList : IHDList<IHDPatExam>
    {
    }
}

/*
 * Serializable collection of IHDExamOrder records; the parameterless constructor lets the
 * serializer create it.
 */
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [CollectionDataContract()]
    public class IHDExamOrderList : IHDList<IHDExamOrder>
    {
                public IHDExamOrderList() : base() { }
    }
}

/*
 * Collection contract of IHDDiagnosisType items, deriving from List directly rather than IHDList.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDDiagnosisTypeList:List<IHDDiagnosisType>
    {
    }
}

/*
 * Collection contract that sends several lab test items as one list.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDLabTestItemList: IHDList<IHDLabTestItem>
    {
    }
}

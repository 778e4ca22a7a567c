using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人表示和就诊标记的集合类
    /// </summary>
    [CollectionDataContract]
    public class IHDPatientAndVisitIdList : IHDList<IHDPatientAndVisitId>
    {

    }
}

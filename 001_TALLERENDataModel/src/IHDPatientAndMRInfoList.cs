using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    ///病人以及住院状况的集合来
    /// </summary>
    [CollectionDataContract]
    public class IHDPatientAndMRInfoList : IHDList<IHDPatientAndMRInfo>
    {

    }
}

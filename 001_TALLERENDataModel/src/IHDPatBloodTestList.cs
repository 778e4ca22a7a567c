using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 输血相关检验
    /// </summary>
    [CollectionDataContract]
    public class IHDPatBloodTestList: IHDList<IHDPatBloodTest>
    {
    }
}

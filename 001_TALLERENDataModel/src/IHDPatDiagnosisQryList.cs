using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人诊断查询条件序列化类
    /// </summary>
    [CollectionDataContract]
    public class IHDPatDiagnosisQryList : IHDList<IHDPatDiagnosisQry>
    {

    }
}

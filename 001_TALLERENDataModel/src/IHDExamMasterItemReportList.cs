using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--检查报告表
    /// </summary>
    [CollectionDataContract]
    public class IHDExamMasterItemReportList : IHDList<IHDExamMasterItemReport>
    { }
}

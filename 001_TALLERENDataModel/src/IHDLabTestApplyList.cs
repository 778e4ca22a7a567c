using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{       
    /// <summary>
    /// 检验申请单序列号
    /// </summary>
    [CollectionDataContract]
    public class IHDLabTestApplyList : IHDList<IHDLabTestApply>
    {

    }
}

using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 患者血液申请列表
    /// </summary>
    [CollectionDataContract]
    public class IHDBasicPatBloodApplyList : IHDList<IHDBasicPatBloodApply>
    {

    }
}

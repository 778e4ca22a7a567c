using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 病案在线校验接口
    /// </summary>
    public interface IMrOnLineValidater
    {
    }
}

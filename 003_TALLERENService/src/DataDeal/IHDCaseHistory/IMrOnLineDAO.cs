using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 病案在线数据访问接口
    /// </summary>
    public interface IMrOnLineDAO
    {
    }
}

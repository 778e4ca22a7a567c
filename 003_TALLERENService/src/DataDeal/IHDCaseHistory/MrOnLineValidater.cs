using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrOnLineValidater：参数校验
    /// </summary>
    public class MrOnLineValidater : ValidateBase, IMrOnLineValidater
    {
    }
}

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrOnLineValidater：参数校验
    /// </summary>
    public partial class MrOnLineValidater : ValidateBase
    {
    }
}

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrIndexValidater：参数校验
    /// </summary>
    public partial class MrIndexValidater : ValidateBase
    {
    }
}

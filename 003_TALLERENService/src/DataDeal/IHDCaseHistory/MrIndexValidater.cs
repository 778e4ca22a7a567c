namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrIndexValidater：参数校验
    /// </summary>
    public class MrIndexValidater : ValidateBase
    {
    }
}

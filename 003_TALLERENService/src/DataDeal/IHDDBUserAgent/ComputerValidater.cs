namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// ComputerValidater：参数校验
    /// </summary>
    public class ComputerValidater : ValidateBase
    {
    }
}

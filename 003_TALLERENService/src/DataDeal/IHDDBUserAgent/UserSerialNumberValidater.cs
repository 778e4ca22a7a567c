namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserSerialNumberValidater：参数校验
    /// </summary>
    public class UserSerialNumberValidater : ValidateBase
    {
    }
}

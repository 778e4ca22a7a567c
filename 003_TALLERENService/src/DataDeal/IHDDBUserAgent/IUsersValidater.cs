namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// 用户校验接口
    /// </summary>
    public interface IUsersValidater
    {
    }
}

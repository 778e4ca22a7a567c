namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// 用户数据访问接口
    /// </summary>
    public interface IUsersDAO
    {
    }
}

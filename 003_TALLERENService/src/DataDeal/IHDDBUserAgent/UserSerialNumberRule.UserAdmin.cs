namespace DataDeal.IHDDBUserAgent
{
    public partial class UserSerialNumberRule
    {
        /// <summary>
        /// 新的登录会话号
        /// </summary>
        public int FetchNewSessionId(ref long lSessionId)
        {
            return m_clsDAO.FetchNewSessionId(ref lSessionId);
        }
    }
}

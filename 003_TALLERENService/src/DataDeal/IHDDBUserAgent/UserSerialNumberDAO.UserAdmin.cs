namespace DataDeal.IHDDBUserAgent
{
    public partial class UserSerialNumberDAO
    {
        /// <summary>
        /// 新的登录会话号，取自序列 user_session_id_seq
        /// </summary>
        public int FetchNewSessionId(ref long lSessionId)
        {
            lSessionId = NextVal("user_session_id_seq");
            return 1;
        }
    }
}

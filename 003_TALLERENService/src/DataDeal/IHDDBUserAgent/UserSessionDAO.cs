using NHibernate;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserSessionDAO：数据访问
    /// </summary>
    public partial class UserSessionDAO : DAOBase
    {
        public UserSessionDAO(ISession session) : base(session) { }
    }
}

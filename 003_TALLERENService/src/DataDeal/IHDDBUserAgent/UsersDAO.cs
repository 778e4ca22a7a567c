using NHibernate;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersDAO：数据访问
    /// </summary>
    public partial class UsersDAO : DAOBase
    {
        public UsersDAO(ISession session) : base(session) { }
    }
}

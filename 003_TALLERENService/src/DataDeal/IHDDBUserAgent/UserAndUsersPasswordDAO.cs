using NHibernate;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UserAndUsersPasswordDAO：数据访问
    /// </summary>
    public partial class UserAndUsersPasswordDAO : DAOBase
    {
        public UserAndUsersPasswordDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// UsersPasswordDAO：数据访问
    /// </summary>
    public partial class UsersPasswordDAO : DAOBase
    {
        public UsersPasswordDAO(ISession session) : base(session) { }
    }
}

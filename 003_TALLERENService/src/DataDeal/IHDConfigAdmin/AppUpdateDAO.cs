using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateDAO：数据访问
    /// </summary>
    public partial class AppUpdateDAO : DAOBase
    {
        public AppUpdateDAO(ISession session) : base(session) { }
    }
}

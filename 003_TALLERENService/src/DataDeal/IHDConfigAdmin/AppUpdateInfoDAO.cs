using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// AppUpdateInfoDAO：数据访问
    /// </summary>
    public partial class AppUpdateInfoDAO : DAOBase
    {
        public AppUpdateInfoDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// DeptVsWardDAO：数据访问
    /// </summary>
    public partial class DeptVsWardDAO : DAOBase
    {
        public DeptVsWardDAO(ISession session) : base(session) { }
    }
}

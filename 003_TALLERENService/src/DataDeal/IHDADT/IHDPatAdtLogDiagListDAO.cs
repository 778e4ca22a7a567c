using NHibernate;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPatAdtLogDiagListDAO：数据访问
    /// </summary>
    public partial class IHDPatAdtLogDiagListDAO : DAOBase
    {
        public IHDPatAdtLogDiagListDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDIntegView
{
    /// <summary>
    /// IntegViewDAO：数据访问
    /// </summary>
    public partial class IntegViewDAO : DAOBase
    {
        public IntegViewDAO(ISession session) : base(session) { }
    }
}

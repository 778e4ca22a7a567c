using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CustomizeSignInfoDAO：数据访问
    /// </summary>
    public partial class CustomizeSignInfoDAO : DAOBase
    {
        public CustomizeSignInfoDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// AdtLogDAO：数据访问
    /// </summary>
    public partial class AdtLogDAO : DAOBase
    {
        public AdtLogDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// ReferalDAO：数据访问
    /// </summary>
    public partial class ReferalDAO : DAOBase
    {
        public ReferalDAO(ISession session) : base(session) { }
    }
}

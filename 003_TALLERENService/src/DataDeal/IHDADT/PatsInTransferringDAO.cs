using NHibernate;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// PatsInTransferringDAO：数据访问
    /// </summary>
    public partial class PatsInTransferringDAO : DAOBase
    {
        public PatsInTransferringDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// TransferDAO：数据访问
    /// </summary>
    public partial class TransferDAO : DAOBase
    {
        public TransferDAO(ISession session) : base(session) { }
    }
}

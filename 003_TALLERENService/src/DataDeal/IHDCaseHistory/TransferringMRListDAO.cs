using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// TransferringMRListDAO：数据访问
    /// </summary>
    public partial class TransferringMRListDAO : DAOBase
    {
        public TransferringMRListDAO(ISession session) : base(session) { }
    }
}

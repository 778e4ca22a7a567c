using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperationOrderListDAO：数据访问
    /// </summary>
    public partial class LANNEVELPatOperationOrderListDAO : DAOBase
    {
        public LANNEVELPatOperationOrderListDAO(ISession session) : base(session) { }
    }
}

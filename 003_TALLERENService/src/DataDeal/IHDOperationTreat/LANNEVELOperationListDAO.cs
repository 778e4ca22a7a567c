using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationListDAO：数据访问
    /// </summary>
    public partial class LANNEVELOperationListDAO : DAOBase
    {
        public LANNEVELOperationListDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationExpInfoDAO：数据访问
    /// </summary>
    public partial class LANNEVELOperationExpInfoDAO : DAOBase
    {
        public LANNEVELOperationExpInfoDAO(ISession session) : base(session) { }
    }
}

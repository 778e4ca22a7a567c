using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELOperationApplyDAO：数据访问
    /// </summary>
    public partial class LANNEVELOperationApplyDAO : DAOBase
    {
        public LANNEVELOperationApplyDAO(ISession session) : base(session) { }
    }
}

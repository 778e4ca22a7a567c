using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperApplyListDAO：数据访问
    /// </summary>
    public partial class LANNEVELPatOperApplyListDAO : DAOBase
    {
        public LANNEVELPatOperApplyListDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperationInfoSummaryListDAO：数据访问
    /// </summary>
    public partial class LANNEVELPatOperationInfoSummaryListDAO : DAOBase
    {
        public LANNEVELPatOperationInfoSummaryListDAO(ISession session) : base(session) { }
    }
}

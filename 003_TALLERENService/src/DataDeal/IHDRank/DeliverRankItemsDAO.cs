using NHibernate;

namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankItemsDAO：数据访问
    /// </summary>
    public partial class DeliverRankItemsDAO : DAOBase
    {
        public DeliverRankItemsDAO(ISession session) : base(session) { }
    }
}

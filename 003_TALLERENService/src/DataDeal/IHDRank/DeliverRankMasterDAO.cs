using NHibernate;

namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankMasterDAO：数据访问
    /// </summary>
    public partial class DeliverRankMasterDAO : DAOBase
    {
        public DeliverRankMasterDAO(ISession session) : base(session) { }
    }
}

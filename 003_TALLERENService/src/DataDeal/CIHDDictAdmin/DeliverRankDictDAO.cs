using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DeliverRankDictDAO：数据访问
    /// </summary>
    public partial class DeliverRankDictDAO : DAOBase
    {
        public DeliverRankDictDAO(ISession session) : base(session) { }
    }
}

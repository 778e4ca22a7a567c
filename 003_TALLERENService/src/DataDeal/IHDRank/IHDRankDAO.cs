using NHibernate;

namespace DataDeal.IHDRank
{
    /// <summary>
    /// IHDRankDAO：数据访问
    /// </summary>
    public partial class IHDRankDAO : DAOBase
    {
        public IHDRankDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NurseRankDictDAO：数据访问
    /// </summary>
    public partial class NurseRankDictDAO : DAOBase
    {
        public NurseRankDictDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatVisitDAO：数据访问
    /// </summary>
    public partial class PatVisitDAO : DAOBase
    {
        public PatVisitDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitDAO：数据访问
    /// </summary>
    public partial class FollowupVisitDAO : DAOBase
    {
        public FollowupVisitDAO(ISession session) : base(session) { }
    }
}

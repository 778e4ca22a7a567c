using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDFollowupVisitPlanDAO：数据访问
    /// </summary>
    public partial class IHDFollowupVisitPlanDAO : DAOBase
    {
        public IHDFollowupVisitPlanDAO(ISession session) : base(session) { }
    }
}

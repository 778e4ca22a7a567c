using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// FollowupVisitItemsDAO：数据访问
    /// </summary>
    public partial class FollowupVisitItemsDAO : DAOBase
    {
        public FollowupVisitItemsDAO(ISession session) : base(session) { }
    }
}

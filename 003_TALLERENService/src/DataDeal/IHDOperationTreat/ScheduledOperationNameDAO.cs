using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// ScheduledOperationNameDAO：数据访问
    /// </summary>
    public partial class ScheduledOperationNameDAO : DAOBase
    {
        public ScheduledOperationNameDAO(ISession session) : base(session) { }
    }
}

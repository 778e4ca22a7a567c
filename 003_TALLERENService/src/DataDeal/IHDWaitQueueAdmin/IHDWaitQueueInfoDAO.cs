using NHibernate;

namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// IHDWaitQueueInfoDAO：数据访问
    /// </summary>
    public partial class IHDWaitQueueInfoDAO : DAOBase
    {
        public IHDWaitQueueInfoDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// OutpWaitQueueDAO：数据访问
    /// </summary>
    public partial class OutpWaitQueueDAO : DAOBase
    {
        public OutpWaitQueueDAO(ISession session) : base(session) { }
    }
}

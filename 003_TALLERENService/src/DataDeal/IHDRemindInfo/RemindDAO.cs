using NHibernate;

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// RemindDAO：数据访问
    /// </summary>
    public partial class RemindDAO : DAOBase
    {
        public RemindDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// UpdateHistoryDAO：数据访问
    /// </summary>
    public partial class UpdateHistoryDAO : DAOBase
    {
        public UpdateHistoryDAO(ISession session) : base(session) { }
    }
}

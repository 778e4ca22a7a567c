using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SyncflagDAO：数据访问
    /// </summary>
    public partial class SyncflagDAO : DAOBase
    {
        public SyncflagDAO(ISession session) : base(session) { }
    }
}

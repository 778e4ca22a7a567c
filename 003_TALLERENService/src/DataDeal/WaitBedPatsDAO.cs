using NHibernate;

namespace DataDeal
{
    /// <summary>
    /// WaitBedPatsDAO：数据访问
    /// </summary>
    public partial class WaitBedPatsDAO : DAOBase
    {
        public WaitBedPatsDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// PreDischgedPatsDAO：数据访问
    /// </summary>
    public partial class PreDischgedPatsDAO : DAOBase
    {
        public PreDischgedPatsDAO(ISession session) : base(session) { }
    }
}

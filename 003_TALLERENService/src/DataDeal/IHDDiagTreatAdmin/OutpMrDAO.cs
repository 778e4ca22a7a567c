using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpMrDAO：数据访问
    /// </summary>
    public partial class OutpMrDAO : DAOBase
    {
        public OutpMrDAO(ISession session) : base(session) { }
    }
}

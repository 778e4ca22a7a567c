using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpOrdersDAO：数据访问
    /// </summary>
    public partial class OutpOrdersDAO : DAOBase
    {
        public OutpOrdersDAO(ISession session) : base(session) { }
    }
}

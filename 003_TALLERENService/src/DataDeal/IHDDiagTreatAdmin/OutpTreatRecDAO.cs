using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpTreatRecDAO：数据访问
    /// </summary>
    public partial class OutpTreatRecDAO : DAOBase
    {
        public OutpTreatRecDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpPrescDAO：数据访问
    /// </summary>
    public partial class OutpPrescDAO : DAOBase
    {
        public OutpPrescDAO(ISession session) : base(session) { }
    }
}

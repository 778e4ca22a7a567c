using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDOutpPrescDAO：数据访问
    /// </summary>
    public partial class IHDOutpPrescDAO : DAOBase
    {
        public IHDOutpPrescDAO(ISession session) : base(session) { }
    }
}

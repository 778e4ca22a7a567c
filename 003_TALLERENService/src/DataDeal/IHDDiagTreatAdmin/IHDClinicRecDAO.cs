using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDClinicRecDAO：数据访问
    /// </summary>
    public partial class IHDClinicRecDAO : DAOBase
    {
        public IHDClinicRecDAO(ISession session) : base(session) { }
    }
}

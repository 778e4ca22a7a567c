using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicVSChargeDAO：数据访问
    /// </summary>
    public partial class IHDClinicVSChargeDAO : DAOBase
    {
        public IHDClinicVSChargeDAO(ISession session) : base(session) { }
    }
}

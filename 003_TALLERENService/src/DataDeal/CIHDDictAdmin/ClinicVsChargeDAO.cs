using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ClinicVsChargeDAO：数据访问
    /// </summary>
    public partial class ClinicVsChargeDAO : DAOBase
    {
        public ClinicVsChargeDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// ClinicMasterDAO：数据访问
    /// </summary>
    public partial class ClinicMasterDAO : DAOBase
    {
        public ClinicMasterDAO(ISession session) : base(session) { }
    }
}

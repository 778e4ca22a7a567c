using NHibernate;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDOutpMRDAO：数据访问
    /// </summary>
    public partial class IHDOutpMRDAO : DAOBase
    {
        public IHDOutpMRDAO(ISession session) : base(session) { }
    }
}

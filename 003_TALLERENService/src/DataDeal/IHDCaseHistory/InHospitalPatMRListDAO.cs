using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// InHospitalPatMRListDAO：数据访问
    /// </summary>
    public partial class InHospitalPatMRListDAO : DAOBase
    {
        public InHospitalPatMRListDAO(ISession session) : base(session) { }
    }
}

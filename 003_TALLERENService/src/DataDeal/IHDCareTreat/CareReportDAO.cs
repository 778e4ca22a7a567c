using NHibernate;

namespace DataDeal.IHDCareTreat
{
    /// <summary>
    /// CareReportDAO：数据访问
    /// </summary>
    public partial class CareReportDAO : DAOBase
    {
        public CareReportDAO(ISession session) : base(session) { }
    }
}

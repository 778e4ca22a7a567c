using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatMRReportDAO：数据访问
    /// </summary>
    public partial class PatMRReportDAO : DAOBase
    {
        public PatMRReportDAO(ISession session) : base(session) { }
    }
}

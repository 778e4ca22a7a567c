using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// InfectDiagReportDAO：数据访问
    /// </summary>
    public partial class InfectDiagReportDAO : DAOBase
    {
        public InfectDiagReportDAO(ISession session) : base(session) { }
    }
}

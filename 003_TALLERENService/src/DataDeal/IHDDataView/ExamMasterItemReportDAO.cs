using NHibernate;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemReportDAO：数据访问
    /// </summary>
    public partial class ExamMasterItemReportDAO : DAOBase
    {
        public ExamMasterItemReportDAO(ISession session) : base(session) { }
    }
}

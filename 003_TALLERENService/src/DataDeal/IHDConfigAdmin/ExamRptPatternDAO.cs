using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamRptPatternDAO：数据访问
    /// </summary>
    public partial class ExamRptPatternDAO : DAOBase
    {
        public ExamRptPatternDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamAppointsDAO：数据访问
    /// </summary>
    public partial class ExamAppointsDAO : DAOBase
    {
        public ExamAppointsDAO(ISession session) : base(session) { }
    }
}

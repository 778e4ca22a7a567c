using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamApplyAssistDAO：数据访问
    /// </summary>
    public partial class ExamApplyAssistDAO : DAOBase
    {
        public ExamApplyAssistDAO(ISession session) : base(session) { }
    }
}

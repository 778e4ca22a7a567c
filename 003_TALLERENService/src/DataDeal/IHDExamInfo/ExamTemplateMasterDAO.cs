using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateMasterDAO：数据访问
    /// </summary>
    public partial class ExamTemplateMasterDAO : DAOBase
    {
        public ExamTemplateMasterDAO(ISession session) : base(session) { }
    }
}

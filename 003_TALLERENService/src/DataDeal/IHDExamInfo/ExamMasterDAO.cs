using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterDAO：数据访问
    /// </summary>
    public partial class ExamMasterDAO : DAOBase
    {
        public ExamMasterDAO(ISession session) : base(session) { }
    }
}

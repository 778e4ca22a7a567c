using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamItemsDAO：数据访问
    /// </summary>
    public partial class ExamItemsDAO : DAOBase
    {
        public ExamItemsDAO(ISession session) : base(session) { }
    }
}

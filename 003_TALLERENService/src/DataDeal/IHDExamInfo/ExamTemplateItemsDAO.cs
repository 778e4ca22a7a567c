using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamTemplateItemsDAO：数据访问
    /// </summary>
    public partial class ExamTemplateItemsDAO : DAOBase
    {
        public ExamTemplateItemsDAO(ISession session) : base(session) { }
    }
}

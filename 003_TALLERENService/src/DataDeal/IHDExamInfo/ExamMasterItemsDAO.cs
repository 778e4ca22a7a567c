using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterItemsDAO：数据访问
    /// </summary>
    public partial class ExamMasterItemsDAO : DAOBase
    {
        public ExamMasterItemsDAO(ISession session) : base(session) { }
    }
}

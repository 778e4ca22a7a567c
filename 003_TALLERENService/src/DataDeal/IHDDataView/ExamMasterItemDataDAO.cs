using NHibernate;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemDataDAO：数据访问
    /// </summary>
    public partial class ExamMasterItemDataDAO : DAOBase
    {
        public ExamMasterItemDataDAO(ISession session) : base(session) { }
    }
}

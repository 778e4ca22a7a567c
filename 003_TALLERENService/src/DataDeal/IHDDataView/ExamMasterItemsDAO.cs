using NHibernate;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemsDAO：数据访问
    /// </summary>
    public partial class ExamMasterItemsDAO : DAOBase
    {
        public ExamMasterItemsDAO(ISession session) : base(session) { }
    }
}

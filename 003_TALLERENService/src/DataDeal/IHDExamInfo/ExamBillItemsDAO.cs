using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamBillItemsDAO：数据访问
    /// </summary>
    public partial class ExamBillItemsDAO : DAOBase
    {
        public ExamBillItemsDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamBillItemsListDAO：数据访问
    /// </summary>
    public partial class IHDExamBillItemsListDAO : DAOBase
    {
        public IHDExamBillItemsListDAO(ISession session) : base(session) { }
    }
}

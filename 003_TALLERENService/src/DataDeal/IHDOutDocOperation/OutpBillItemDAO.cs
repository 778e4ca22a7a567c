using NHibernate;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpBillItemDAO：数据访问
    /// </summary>
    public partial class OutpBillItemDAO : DAOBase
    {
        public OutpBillItemDAO(ISession session) : base(session) { }
    }
}

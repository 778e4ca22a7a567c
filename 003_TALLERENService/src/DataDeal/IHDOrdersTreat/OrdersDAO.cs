using NHibernate;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// OrdersDAO：数据访问
    /// </summary>
    public partial class OrdersDAO : DAOBase
    {
        public OrdersDAO(ISession session) : base(session) { }
    }
}

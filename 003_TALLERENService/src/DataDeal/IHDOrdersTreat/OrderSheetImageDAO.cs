using NHibernate;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// OrderSheetImageDAO：数据访问
    /// </summary>
    public partial class OrderSheetImageDAO : DAOBase
    {
        public OrderSheetImageDAO(ISession session) : base(session) { }
    }
}

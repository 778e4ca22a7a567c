using NHibernate;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderItemsDAO：数据访问
    /// </summary>
    public partial class GroupOrderItemsDAO : DAOBase
    {
        public GroupOrderItemsDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDDoctorOrderPrice
{
    /// <summary>
    /// OrdersCostsDAO：数据访问
    /// </summary>
    public partial class OrdersCostsDAO : DAOBase
    {
        public OrdersCostsDAO(ISession session) : base(session) { }
    }
}

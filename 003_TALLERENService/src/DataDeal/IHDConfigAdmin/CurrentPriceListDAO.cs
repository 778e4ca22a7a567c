using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// CurrentPriceListDAO：数据访问
    /// </summary>
    public partial class CurrentPriceListDAO : DAOBase
    {
        public CurrentPriceListDAO(ISession session) : base(session) { }
    }
}

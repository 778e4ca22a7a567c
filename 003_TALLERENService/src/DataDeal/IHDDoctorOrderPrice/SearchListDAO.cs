using NHibernate;

namespace DataDeal.IHDDoctorOrderPrice
{
    /// <summary>
    /// SearchListDAO：数据访问
    /// </summary>
    public partial class SearchListDAO : DAOBase
    {
        public SearchListDAO(ISession session) : base(session) { }
    }
}

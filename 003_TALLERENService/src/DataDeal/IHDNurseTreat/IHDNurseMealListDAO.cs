using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNurseMealListDAO：数据访问
    /// </summary>
    public partial class IHDNurseMealListDAO : DAOBase
    {
        public IHDNurseMealListDAO(ISession session) : base(session) { }
    }
}

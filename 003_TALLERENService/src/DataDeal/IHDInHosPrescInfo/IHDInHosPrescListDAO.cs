using NHibernate;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInHosPrescListDAO：数据访问
    /// </summary>
    public partial class IHDInHosPrescListDAO : DAOBase
    {
        public IHDInHosPrescListDAO(ISession session) : base(session) { }
    }
}

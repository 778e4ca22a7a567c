using NHibernate;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInpPatInfoDAO：数据访问
    /// </summary>
    public partial class IHDInpPatInfoDAO : DAOBase
    {
        public IHDInpPatInfoDAO(ISession session) : base(session) { }
    }
}

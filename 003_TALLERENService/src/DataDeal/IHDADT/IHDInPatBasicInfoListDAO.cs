using NHibernate;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDInPatBasicInfoListDAO：数据访问
    /// </summary>
    public partial class IHDInPatBasicInfoListDAO : DAOBase
    {
        public IHDInPatBasicInfoListDAO(ISession session) : base(session) { }
    }
}

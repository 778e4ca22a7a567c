using NHibernate;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// IHDChargeInfoDAO：数据访问
    /// </summary>
    public partial class IHDChargeInfoDAO : DAOBase
    {
        public IHDChargeInfoDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPreDischargePatListDAO：数据访问
    /// </summary>
    public partial class IHDPreDischargePatListDAO : DAOBase
    {
        public IHDPreDischargePatListDAO(ISession session) : base(session) { }
    }
}

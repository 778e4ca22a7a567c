using NHibernate;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDWaitBedPatsListDAO：数据访问
    /// </summary>
    public partial class IHDWaitBedPatsListDAO : DAOBase
    {
        public IHDWaitBedPatsListDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDOperatingRoomDAO：数据访问
    /// </summary>
    public partial class IHDOperatingRoomDAO : DAOBase
    {
        public IHDOperatingRoomDAO(ISession session) : base(session) { }
    }
}

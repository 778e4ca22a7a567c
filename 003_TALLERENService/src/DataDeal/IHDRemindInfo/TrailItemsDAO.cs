using NHibernate;

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// TrailItemsDAO：数据访问
    /// </summary>
    public partial class TrailItemsDAO : DAOBase
    {
        public TrailItemsDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// EmrTimelineDictDAO：数据访问
    /// </summary>
    public partial class EmrTimelineDictDAO : DAOBase
    {
        public EmrTimelineDictDAO(ISession session) : base(session) { }
    }
}

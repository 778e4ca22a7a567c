using NHibernate;

namespace DataDeal.IHDEventIndex
{
    /// <summary>
    /// ActIndexDAO：数据访问
    /// </summary>
    public partial class ActIndexDAO : DAOBase
    {
        public ActIndexDAO(ISession session) : base(session) { }
    }
}

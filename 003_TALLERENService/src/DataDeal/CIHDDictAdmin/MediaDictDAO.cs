using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaDictDAO：数据访问
    /// </summary>
    public partial class MediaDictDAO : DAOBase
    {
        public MediaDictDAO(ISession session) : base(session) { }
    }
}

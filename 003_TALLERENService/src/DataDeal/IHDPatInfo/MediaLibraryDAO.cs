using NHibernate;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// MediaLibraryDAO：数据访问
    /// </summary>
    public partial class MediaLibraryDAO : DAOBase
    {
        public MediaLibraryDAO(ISession session) : base(session) { }
    }
}

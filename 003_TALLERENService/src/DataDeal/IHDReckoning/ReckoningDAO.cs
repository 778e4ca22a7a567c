using NHibernate;

namespace DataDeal.IHDReckoning
{
    /// <summary>
    /// ReckoningDAO：数据访问
    /// </summary>
    public partial class ReckoningDAO : DAOBase
    {
        public ReckoningDAO(ISession session) : base(session) { }
    }
}

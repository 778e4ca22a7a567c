using NHibernate;

namespace DataDeal.IHDBedManager
{
    /// <summary>
    /// BedRecDAO：数据访问
    /// </summary>
    public partial class BedRecDAO : DAOBase
    {
        public BedRecDAO(ISession session) : base(session) { }
    }
}

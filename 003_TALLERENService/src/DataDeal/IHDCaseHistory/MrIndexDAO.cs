using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrIndexDAO：数据访问
    /// </summary>
    public partial class MrIndexDAO : DAOBase
    {
        public MrIndexDAO(ISession session) : base(session) { }
    }
}

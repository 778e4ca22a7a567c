using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrOnLineDAO：数据访问
    /// </summary>
    public partial class MrOnLineDAO : DAOBase
    {
        public MrOnLineDAO(ISession session) : base(session) { }
    }
}

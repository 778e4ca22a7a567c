using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// InformationDAO：数据访问
    /// </summary>
    public partial class InformationDAO : DAOBase
    {
        public InformationDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// ComputerDAO：数据访问
    /// </summary>
    public partial class ComputerDAO : DAOBase
    {
        public ComputerDAO(ISession session) : base(session) { }
    }
}

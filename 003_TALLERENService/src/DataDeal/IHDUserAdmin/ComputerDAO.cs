using NHibernate;

namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// ComputerDAO：数据访问
    /// </summary>
    public partial class ComputerDAO : DAOBase
    {
        public ComputerDAO(ISession session) : base(session) { }
    }
}

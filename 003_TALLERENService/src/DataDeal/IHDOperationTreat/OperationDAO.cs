using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationDAO：数据访问
    /// </summary>
    public partial class OperationDAO : DAOBase
    {
        public OperationDAO(ISession session) : base(session) { }
    }
}

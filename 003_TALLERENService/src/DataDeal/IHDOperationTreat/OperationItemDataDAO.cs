using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationItemDataDAO：数据访问
    /// </summary>
    public partial class OperationItemDataDAO : DAOBase
    {
        public OperationItemDataDAO(ISession session) : base(session) { }
    }
}

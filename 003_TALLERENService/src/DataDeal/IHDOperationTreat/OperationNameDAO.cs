using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationNameDAO：数据访问
    /// </summary>
    public partial class OperationNameDAO : DAOBase
    {
        public OperationNameDAO(ISession session) : base(session) { }
    }
}

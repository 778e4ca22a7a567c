using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationMasterDAO：数据访问
    /// </summary>
    public partial class OperationMasterDAO : DAOBase
    {
        public OperationMasterDAO(ISession session) : base(session) { }
    }
}

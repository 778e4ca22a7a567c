using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationApplyDAO：数据访问
    /// </summary>
    public partial class OperationApplyDAO : DAOBase
    {
        public OperationApplyDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationResultStatusDictDAO：数据访问
    /// </summary>
    public partial class OperationResultStatusDictDAO : DAOBase
    {
        public OperationResultStatusDictDAO(ISession session) : base(session) { }
    }
}

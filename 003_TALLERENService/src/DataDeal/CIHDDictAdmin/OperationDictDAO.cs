using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationDictDAO：数据访问
    /// </summary>
    public partial class OperationDictDAO : DAOBase
    {
        public OperationDictDAO(ISession session) : base(session) { }
    }
}

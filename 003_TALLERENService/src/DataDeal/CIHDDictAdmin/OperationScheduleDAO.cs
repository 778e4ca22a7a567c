using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScheduleDAO：数据访问
    /// </summary>
    public partial class OperationScheduleDAO : DAOBase
    {
        public OperationScheduleDAO(ISession session) : base(session) { }
    }
}

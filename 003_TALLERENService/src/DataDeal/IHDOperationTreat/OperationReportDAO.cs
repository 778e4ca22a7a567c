using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationReportDAO：数据访问
    /// </summary>
    public partial class OperationReportDAO : DAOBase
    {
        public OperationReportDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NormalNurserecordSummaryDAO：数据访问
    /// </summary>
    public partial class NormalNurserecordSummaryDAO : DAOBase
    {
        public NormalNurserecordSummaryDAO(ISession session) : base(session) { }
    }
}
